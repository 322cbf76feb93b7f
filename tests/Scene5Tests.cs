/*
 * Plays Scene5 to the Scene6 load: paging the clock faces, picking clock5, the three levers, then
 * three rounds of laser and machine.
 */
using UnityEngine;
using Xunit;

/// <summary>The clock faces, the levers, the laser and the stamps, Scene5.</summary>
public class Scene5Tests
{
	[Fact]
	public void faces_levers_laser_and_machine_lead_to_scene6()
	{
		Scene2Controller.selcounter = 4;
		Play.start("Scene5");
		Play.run("click back", "wait 0.3");
		// On the first page back is half transparent and does nothing; each next moves
		// objectsparent 1.5 right, so twelve clicks from 0 would reach 18, but it stops at 16.5,
		// eleven steps, with next disabled.
		Assert.Equal(0.5f, Play.alpha("back"));
		Assert.Equal(0, Play.at("objectsparent").x);
		Play.run("click next", "wait 0.3");
		Assert.Equal(1.5f, Play.at("objectsparent").x);
		Assert.True(Play.on("back"));
		Play.run("click back", "wait 0.3");
		Assert.Equal(0, Play.at("objectsparent").x);
		Assert.False(Play.on("back"));
		for (int i = 0; i < 12; i++) Play.run("click next", "wait 0.3");
		Assert.Equal(16.5f, Play.at("objectsparent").x);
		Assert.False(Play.on("next"));

		Play.run("click back", "wait 0.3", "click back", "wait 0.3", "click clock5");
		// Clicking clock5 stores 5 in the static valueset, disables the paging and face buttons,
		// and starts the belt and the gears.
		Assert.Equal(5, LaserSceneController.valueset);
		Assert.False(Play.on("clock5") || Play.on("clock12") || Play.on("back"));
		Assert.True(Play.find("beltani8").GetComponent<tk2dSpriteAnimator>().isPlaying);
		float turn = Play.find("gear1").transform.rotation.eulerAngles.z;
		Play.until(() => Play.on("liver1"));
		Assert.NotEqual(turn, Play.find("gear1").transform.rotation.eulerAngles.z);
		Assert.Equal(-2.39f, Play.at("tk2dCamera").x, 2);
		Play.run("click liver1", "click liver2");
		Assert.True(Play.emitting("apar4") && Play.emitting("bpar4"));
		Play.run("wait 3");
		// Three seconds after liver1 and liver2 the laser is still off; it comes on only after
		// liver3.
		Assert.False(Play.on("laser"));
		Play.run("click liver3");
		Play.until(() => Play.on("laser"));
		Assert.False(Play.emitting("cpar4"));
		Assert.Equal(3.42f, Play.at("boxparent").x, 2);
		// Layers go from 3 down to 1: each stays blank until machine is clicked, then shows
		// watch5, matching valueset 5.
		foreach (int layer in new[] { 3, 2, 1 })
		{
			Play.until(() => Play.on("laser"));
			Play.run("click laser");
			Play.until(() => Play.on("machine"));
			Assert.Equal("blank", Play.spriteName("boxlayer" + layer));
			Play.run("click machine");
			Play.until(() => Play.spriteName("boxlayer" + layer) == "watch5");
		}
		Play.until(() => Play.find("nextbtn").GetComponent<LeftArrowEffect>() != null);
		Assert.Equal("Scene6\n", Play.run("click nextbtn"));
	}
}
