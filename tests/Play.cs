using System;
using System.IO;
using UnityEngine;
using Xunit;

// The player, the engine stand-in and the game keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the player as a typed session would, and returns what it printed.</summary>
static class Play
{
	public static string start(string scene) => printed(() => Player.Start(scene));

	public static string run(params string[] commands) => printed(() => Array.ForEach(commands, Player.Command));

	static string printed(Action action)
	{
		var output = new StringWriter();
		var before = Console.Out;
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(before); }
		return output.ToString();
	}

	/// <summary>Runs frames until the condition holds, for at most a minute of game time; returns what was printed.</summary>
	public static string until(Func<bool> condition) => printed(() =>
	{
		for (int i = 0; i < 3600 && !condition(); i++) Engine.Frame();
		Assert.True(condition());
	});

	/// <summary>Drags the piece onto the world position of the place.</summary>
	public static string onto(string piece, string place)
	{
		Vector3 to = at(place);
		return run(FormattableString.Invariant($"drag {piece} {to.x} {to.y}"));
	}

	public static bool draggable(string name) => GameObject.Find(name).GetComponent<DraggableSprite>() != null;

	public static GameObject find(string name) => GameObject.Find(name);
	public static Vector3 at(string name) => GameObject.Find(name).transform.position;
	public static float alpha(string name) => GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	public static bool on(string name) => GameObject.Find(name).GetComponent<tk2dButton>().enabled;
	public static bool playing(string name) => GameObject.Find(name).GetComponent<AudioSource>().isPlaying;
	public static bool emitting(string name) => GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying;
	public static string spriteName(string name) => GameObject.Find(name).GetComponent<tk2dSprite>().spriteName;

	public static void near(float x, float y, Vector3 at, double tolerance = 0.01)
	{
		Assert.Equal(x, at.x, tolerance);
		Assert.Equal(y, at.y, tolerance);
	}
}
