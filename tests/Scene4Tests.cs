/*
 * Plays Scene4 to the Scene5 load: ten items onto their hints, three pieces into frames, two tool
 * drops, three more pieces, two more tool drops, then the Unity ad call.
 */
using UnityEngine;
using Xunit;

/// <summary>The items on their shadows, the pieces, the tool passes and the frames, Scene4.</summary>
public class Scene4Tests
{
	/// <summary>
	/// A correct drop turns the place fully opaque, since hints start at alpha 0.
	/// </summary>
	static void drop(string piece, string place)
	{
		Play.until(() => Play.draggable(piece));
		Play.onto(piece, place);
		Assert.Equal(1, Play.alpha(place));
	}

	/// <summary>
	/// tool1 first shows screu tite and is turned once dropped at 4.7, -2.2; it then shows grill,
	/// whose drop starts drillsound.
	/// </summary>
	static void toolpasses()
	{
		drop_tool("screu tite");
		Assert.NotEqual(0, Play.find("tool1").transform.rotation.eulerAngles.z);
		drop_tool("grill");
		Assert.True(Play.playing("drillsound"));
	}

	static void drop_tool(string sprite)
	{
		Play.until(() => Play.draggable("tool1"));
		Assert.Equal(sprite, Play.spriteName("tool1"));
		Play.run("drag tool1 4.7 -2.2", "wait 0.1");
	}

	[Fact]
	public void items_pieces_tool_and_frames_lead_to_scene5()
	{
		Play.start("Scene4");
		Play.until(() => Play.draggable("item1"));
		Assert.False(Play.draggable("item2"));
		Play.run("drag item1 -4.5 1");
		// Only item1 is draggable at first, and a drop away from hint1 puts it at -8.743, -3
		// without showing any hint.
		Play.near(-8.743f, -3, Play.at("item1"));
		Assert.Equal(0, Play.alpha("hint2"));
		for (int i = 1; i <= 5; i++) drop("item" + i, "hint" + i);
		Play.until(() => Play.draggable("item6"));
		Play.near(-14, 8, Play.at("hint1"));
		for (int i = 6; i <= 10; i++) drop("item" + i, "hint" + i);
		Play.until(() => Play.draggable("piece1"));
		Assert.Equal(4.64f, Play.at("tk2dCamera").x, 2);
		for (int i = 1; i <= 3; i++) drop("piece" + i, "f" + i);

		toolpasses();
		Play.until(() => Play.draggable("piece4"));
		Play.near(4.745f, -2.274f, Play.at("fmain2"));
		Play.near(16, -2, Play.at("fmain1"));
		Assert.False(Play.playing("drillsound"));
		for (int i = 4; i <= 6; i++) drop("piece" + i, "f" + i);
		toolpasses();
		// until returns what was printed while it waited: one Unity ad call before next starts
		// bobbing.
		Assert.Equal("TsAdsManager.ShowUnityAd\n", Play.until(() => Play.find("next").GetComponent<LeftArrowEffect>() != null));
		Play.near(16, -2, Play.at("fmain2"));
		Assert.Equal("Scene5\n", Play.run("click next"));
	}
}
