// Stand-in for the six Unity scenes, whose files are not here: loading by name, and each scene's
// objects with the components the scripts use, at places a player can reach. Art is blank.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>The build order: Application.loadedLevel is the index in it.</summary>
	static readonly string[] build = { "Scene1", "Scene2", "Scene3", "Scene4", "Scene5", "Scene6" };

	/// <summary>Builds the scene; a name without a stand-in loads only the objects every scene has.</summary>
	internal static void Load(string name)
	{
		Console.WriteLine(name);
		Application.loadedLevel = Array.IndexOf(build, name);
		add("tk2dCamera").AddComponent<Camera>();
		for (int i = 1; i <= 14; i++) add("random" + i).AddComponent<AudioSource>();
		foreach (string sound in new[] { "task4", "task5", "btndownsound" }) add(sound).AddComponent<AudioSource>();
		particles("subpar", 2);
		button("next", 0, 10, "next");
		GameObject controller = null;
		if (name == "Scene1") controller = scene1();
		// Every button sends its message to the scene's controller.
		foreach (var o in Engine.objects)
			if (o.GetComponent<tk2dButton>() is tk2dButton b) b.targetObject = controller;
	}

	static GameObject scene1()
	{
		add("LogoObject", 100, 100).AddComponent<Logo>();
		sprite("niddle3", -3, 2);
		sprite("hand", 3, 2);
		sprite("name", 0, 3);
		button("play", -0.29f, -8, "play");
		button("rateus", -0.29f, -8, "rateus");
		add("bgsound").AddComponent<AudioSource>();
		var menu = sprite("MainMenu", 0, 12);
		menu.AddComponent<MainMenuController>();
		return menu;
	}

	static GameObject add(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		var o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	static GameObject sprite(string name, float x, float y, GameObject parent = null, float alpha = 1)
	{
		var o = add(name, x, y, parent);
		o.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
		return o;
	}

	static GameObject button(string name, float x, float y, string message, object number = null)
	{
		var o = sprite(name, x, y);
		var b = o.AddComponent<tk2dButton>();
		b.messageName = message;
		b.number = number;
		return o;
	}

	static void particles(string name, int count)
	{
		for (int i = 1; i <= count; i++) add(name + i).AddComponent<ParticleSystem>();
	}
}
