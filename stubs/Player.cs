// Stand-in for the Unity player (the host's part): starts Scene1, runs frames of 1/60 s, and turns
// typed commands into a player's waits, clicks and drags.
using System;
using System.Globalization;
using UnityEngine;

public static class Player
{
	public static void Main()
	{
		Start("Scene1");
		for (string line; (line = Console.ReadLine()) != null;) Command(line);
	}

	/// <summary>Loads that scene in a first frame, as Unity starts with Scene1.</summary>
	public static void Start(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	/// <summary>One command: wait S, click NAME, drag NAME X Y or show NAME.</summary>
	public static void Command(string line)
	{
		string[] words = line.Trim().Split(' ');
		string verb = words[0], name = line.Trim().Substring(verb.Length).Trim();
		if (verb == "") return;
		if (verb == "wait")
		{
			for (int i = (int)Math.Round(float.Parse(name, CultureInfo.InvariantCulture) * 60); i > 0; i--) Engine.Frame();
			return;
		}
		if (verb == "drag") name = string.Join(" ", words, 1, words.Length - 3);
		GameObject target = GameObject.Find(name);
		if (target == null) Console.WriteLine("no " + name);
		else if (verb == "click")
		{
			// A tap reaches only a button inside the main camera's view, 9 units across and 5 up or down.
			Vector3 offset = target.transform.position - Camera.main.transform.position;
			if (Math.Abs(offset.x) <= 9 && Math.Abs(offset.y) <= 5) target.GetComponent<tk2dButton>()?.press();
			Engine.Frame();
		}
		else if (verb == "drag")
			drag(target, new Vector3(float.Parse(words[^2], CultureInfo.InvariantCulture), float.Parse(words[^1], CultureInfo.InvariantCulture), 0));
		else if (verb == "show") Console.WriteLine(describe(target));
	}

	/// <summary>
	/// Presses the mouse on the object, moves it to the world point in steps of 0.1, a frame each,
	/// and releases; each mouse message reaches the object only while it still has a collider.
	/// </summary>
	static void drag(GameObject target, Vector3 to)
	{
		Vector3 from = target.transform.position, way = to - from;
		int steps = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(way.x * way.x + way.y * way.y) / 0.1));
		for (int i = 0; i <= steps + 1; i++)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(i > steps ? to : from + way * ((float)i / steps));
			if (target.GetComponent<Collider>()) target.SendMessage(i == 0 ? "OnMouseDown" : i > steps ? "OnMouseUp" : "OnMouseDrag");
			Engine.Frame();
		}
	}

	/// <summary>Position, z turn, scale, sprite and alpha, button, text, and what plays.</summary>
	static string describe(GameObject o)
	{
		Transform t = o.transform;
		string line = FormattableString.Invariant($"{o.name} at ({t.position.x:0.##}, {t.position.y:0.##}) turn {t.rotation.eulerAngles.z:0.#} scale ({t.localScale.x:0.##}, {t.localScale.y:0.##})");
		if (o.GetComponent<tk2dSprite>() is tk2dSprite sprite) line += FormattableString.Invariant($" sprite {sprite.spriteName} alpha {sprite.color.a:0.##}");
		if (o.GetComponent<tk2dButton>() is tk2dButton button) line += button.enabled ? " button on" : " button off";
		if (o.GetComponent<tk2dTextMesh>() is tk2dTextMesh mesh) line += " text " + mesh.text;
		if (o.GetComponent<AudioSource>() is AudioSource sound) line += sound.isPlaying ? " sound playing" : " sound stopped";
		if (o.GetComponent<ParticleSystem>() is ParticleSystem particles) line += particles.isPlaying ? " particles playing" : " particles stopped";
		if (o.GetComponent<tk2dSpriteAnimator>() is tk2dSpriteAnimator animation) line += animation.isPlaying ? " animation playing" : " animation stopped";
		return line;
	}
}
