/*
 * Plays Scene6 twice: the first run packs two rounds of three watches, sends the van off and uses
 * the end buttons; the second reaches retry through finalbuttons.
 */
using UnityEngine;
using Xunit;

/// <summary>Two rounds of packing, the van and the end buttons, Scene6.</summary>
public class Scene6Tests
{
	/// <summary>
	/// Each item sits at -5.49, -1.59563 once dropped on its hint, and the lid is draggable after
	/// the click that follows all three drops.
	/// </summary>
	static void round(string lid, string place)
	{
		for (int i = 1; i <= 3; i++)
		{
			Play.until(() => Play.draggable("item" + i));
			Play.onto("item" + i, "hint" + i);
			Assert.Equal(1, Play.alpha("hint" + i));
			Play.near(-5.49f, -1.59563f, Play.at("item" + i));
		}
		Play.until(() => Play.on(lid));
		Play.run("click " + lid);
		Assert.True(Play.draggable(lid));
		Play.onto(lid, place);
	}

	[Fact]
	public void two_rounds_send_the_van_away_and_the_end_buttons_work()
	{
		GameManager.Instance.b_IsFirstTime = true;
		// valueset 9 makes items and hints show watch9; clicking boxclose1 and home before packing
		// prints nothing and leaves the lid fixed.
		LaserSceneController.valueset = 9;
		Play.start("Scene6");
		Assert.Equal("watch9", Play.spriteName("item3"));
		Assert.Equal("watch9", Play.spriteName("hint1"));
		Assert.Equal("", Play.run("click boxclose1", "click home"));
		Assert.False(Play.draggable("boxclose1"));
		Play.until(() => Play.draggable("item1"));
		Play.run("drag item1 0 1.5");
		Play.near(-3.890297f, -1.59563f, Play.at("item1"));

		round("boxclose1", "boxhint1");
		// The box reaching y -1.33 starts round two, with hint1 hidden again.
		Play.until(() => Play.at("box").y == -1.33f);
		Assert.Equal(0, Play.alpha("hint1"));
		round("boxclose2", "boxhint2");
		Assert.True(Play.playing("trucksound"));
		Assert.Equal("TsAdsManager.ShowChartboost\n", Play.until(() => Play.on("home")));
		Assert.Equal(7.58f, Play.at("van").x, 2);
		Assert.False(Play.playing("trucksound"));
		Assert.Equal("TsAdsManager.RateUs\n", Play.run("click rateus"));
		Assert.Equal("Scene1\n", Play.run("click home"));
		Play.near(0, 0, Play.at("MainMenu"));

		Play.start("Scene6");
		// Sending finalbuttons straight to the Scene6 object reaches the end buttons without
		// packing.
		Play.find("Scene6").SendMessage("finalbuttons");
		Play.until(() => Play.on("retry"));
		Assert.Equal("Scene2\n", Play.run("click retry"));
		Assert.Equal(1, Application.loadedLevel);
	}
}
