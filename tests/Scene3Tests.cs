/*
 * Plays Scene3 from the box to the Scene4 load: the box drop, the countdown behind wall1, the
 * bottle choice and two heater drops.
 */
using UnityEngine;
using Xunit;

/// <summary>The box, the countdown, the bottles and the heater, Scene3.</summary>
public class Scene3Tests
{
	[Fact]
	public void box_countdown_bottle_and_heater_lead_to_scene4()
	{
		// selcounter is static, so it is set before the scene starts; clicking bottlesel2 later
		// sets it to 2.
		Scene2Controller.selcounter = 3;
		Play.start("Scene3");
		Play.until(() => Play.draggable("box"));
		Play.run("drag box -6 -2.5");
		// A drop at -6, -2.5 puts the box at -7.944, 0.5; a drop at -2.8, 0.3 tips it to about -41
		// degrees and starts clrpar3.
		Play.near(-7.944f, 0.5f, Play.at("box"));
		Play.run("drag box -2.8 0.3", "wait 1.2");
		Assert.Equal(-41.16f, Play.find("box").transform.rotation.eulerAngles.z, 1);
		Assert.True(Play.emitting("clrpar3"));
		Play.until(() => Play.on("machinecap"));
		Assert.Equal(0, Play.find("colorfill3").transform.localScale.x);
		Assert.Equal(-11.3f, Play.at("box").x, 2);

		Play.run("click wall1", "wait 0.5");
		Assert.False(Play.on("wall1"));
		Assert.Equal(0, Play.at("tk2dCamera").x);
		Play.run("click machinecap");
		var countdown = Play.find("coundownshow").GetComponent<tk2dTextMesh>();
		string shown = "";
		// Each frame adds the countdown text only when it differs from the last digit kept, and an
		// empty text adds nothing, so the digits 9 down to 0 must each show, in order, before
		// wall1 is enabled again.
		Play.until(() => { if (!shown.EndsWith(countdown.text)) shown += countdown.text; return Play.on("wall1"); });
		Assert.Equal("9876543210", shown);

		Play.run("click wall1");
		Play.until(() => Play.on("bottlesel4"));
		Assert.Equal(4.7f, Play.at("tk2dCamera").x, 2);
		Play.run("click bottlesel2");
		Assert.Equal(2, Scene2Controller.selcounter);
		Assert.Equal("pipeclr2", Play.spriteName("pipeclr1"));
		Play.until(() => Play.on("wall2"));
		Assert.Equal(1, Play.find("pipeclr2").transform.localScale.y);
		Play.run("click wall2");
		Assert.True(Play.emitting("btlpar2"));

		Play.until(() => Play.draggable("heater"));
		Assert.False(Play.emitting("btlpar2"));
		Play.run("drag heater 2.5 -2");
		// The first heater drop sends flame1 past x 50 and takes away fire1's BoxCollider.
		Assert.True(Play.at("flame1").x > 50);
		Assert.Null(Play.find("fire1").GetComponent<BoxCollider>());
		Play.until(() => Play.draggable("heater"));
		Play.run("drag heater 7.5 -2");
		Play.until(() => Play.on("wall3"));
		Assert.True(Play.at("flame2").x > 50);
		Play.run("click wall3", "wait 1.2");
		Assert.Equal(-0.34f, Play.at("next").y, 2);
		Assert.Equal("Scene4\n", Play.run("click next"));
	}
}
