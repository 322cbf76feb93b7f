/*
 * Plays Scene2 from start to the Scene3 load: two claw trips, three items dragged to one drop
 * point, two colour-wheel stops, the lever and the box.
 */
using UnityEngine;
using Xunit;

/// <summary>The claw, the items, the colour wheel and the box, Scene2.</summary>
public class Scene2Tests
{
	[Fact]
	public void claw_items_wheel_and_box_lead_to_scene3()
	{
		Play.start("Scene2");
		Play.run("click move", "wait 1.1");
		// While the claw carries dana1 it is parented to mov33, and the move button stays disabled
		// until the trip ends.
		Assert.Same(Play.find("mov33").transform, Play.find("dana1").transform.parent);
		Play.until(() => Play.on("move"));
		Play.near(-3.2f, -0.94f, Play.at("dana1"), 0.02);
		Play.run("click move");
		Play.until(() => Play.draggable("item3"));
		Play.near(-3.2f, -0.94f, Play.at("dana2"), 0.02);
		Assert.Equal(-11, Play.at("bowl").x, 2);

		Play.run("drag item1 -5 0");
		// A drop at -5, 0 misses: item1 is put at -9.186, -0.55 and can be dragged again.
		Play.near(-9.186f, -0.55f, Play.at("item1"));
		Assert.True(Play.draggable("item1"));
		Play.run("drag item1 -6.8 -1.8", "wait 0.6", "drag item2 -6.8 -1.8", "wait 0.6", "drag item3 -6.8 -1.8");
		Play.until(() => Play.find("wheel").GetComponent<Rotat>() != null);
		for (int i = 1; i <= 3; i++) Play.near(-3.56f, -1.84f, Play.at("item" + i));
		Assert.Equal(4.41f, Play.at("tk2dCamera").x, 2);
		Assert.NotNull(Play.find("arrowhead1").GetComponent<BlinkEffect>());

		// selcounter is static, so later scene tests set it before starting; here it reaches 1,
		// then 2, with the pipe sprite changing to match, and the wheel stops turning after the
		// second colorshow click.
		Play.until(() => Scene2Controller.selcounter == 1);
		Assert.Equal("pipe colour (1)", Play.spriteName("pipe"));
		Play.run("click colorshow");
		Assert.NotNull(Play.find("wheel").GetComponent<Rotat>());
		Play.until(() => Scene2Controller.selcounter == 2);
		Assert.Equal("pipe colour (3)", Play.spriteName("pipe"));
		Play.run("click colorshow");
		float turn = Play.find("wheel").transform.rotation.eulerAngles.z;
		Play.run("wait 1");
		Assert.Equal(turn, Play.find("wheel").transform.rotation.eulerAngles.z);

		Play.run("click liverbtn");
		Play.until(() => Play.draggable("box"));
		Assert.Equal(1, Play.find("colorfill2").transform.localScale.y);
		Assert.Equal(0, Play.find("colorfill1").transform.localScale.y);
		// Dropping the box at 7.5, -1.2 prints one interstitial ad call within 2.5 s and raises
		// next to y -0.26.
		Assert.Equal("TsAdsManager.ShowAdmobInterstitial\n", Play.run("drag box 7.5 -1.2", "wait 2.5"));
		Assert.Equal(-0.26f, Play.at("next").y, 2);
		Assert.Equal("Scene3\nTsAdsManager.InitializeAdmobInterstitial\n", Play.run("click next"));
	}
}
