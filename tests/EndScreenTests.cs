/*
 * Adds each end-screen component to a new object in the End scene, sends it endscene and checks
 * its sounds, particles and how the next button drops in.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The end screens ResultScreenA, B, C and scenefinish.</summary>
public class EndScreenTests
{
	static void endscene<T>(bool result) where T : Component
	{
		Play.start("End");
		var screen = new GameObject("screen");
		screen.AddComponent<T>();
		Play.run("wait 0.1");
		// With result true exactly one of random1 to random14 must be playing; with false, none.
		Assert.Equal(result ? 1 : 0, Enumerable.Range(1, 14).Count(i => Play.playing("random" + i)));
		screen.SendMessage("endscene");
		Assert.True(Play.playing("task4") && Play.playing("task5"));
		Assert.Equal(result, Play.emitting("subpar1") && Play.emitting("subpar2"));
		Play.run("wait 1.05");
		Play.near(8.91f, -1.14f, Play.at("next"), 0.02);
		Play.run("wait 0.45");
		// After landing at 8.91, -1.14, next moves 0.2 to the right on the result screens;
		// scenefinish leaves it where it landed.
		Assert.Equal(result ? 9.11f : 8.91f, Play.at("next").x, 0.02);
	}

	[Fact]
	public void result_screens_and_scenefinish_drop_in_next()
	{
		endscene<ResultScreenA>(true);
		endscene<ResultScreenB>(true);
		endscene<ResultScreenC>(true);
		endscene<scenefinish>(false);
	}
}
