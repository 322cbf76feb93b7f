/*
 * Starts Scene1 twice in one test: the first start shows the logo and slides the menu in, then the
 * buttons are clicked; the second start shows the menu at once.
 */
using UnityEngine;
using Xunit;

/// <summary>The menu, Scene1.</summary>
public class MenuTests
{
	[Fact]
	public void first_visit_plays_the_logo_and_a_later_one_shows_the_menu_at_once()
	{
		GameManager.Instance.b_IsFirstTime = false;
		Assert.Equal("Scene1\n", Play.start("Scene1"));
		Play.near(0, 0, Play.at("LogoObject"));
		Assert.NotEqual(0, Play.at("MainMenu").y);
		Assert.True(Play.playing("bgsound"));
		Play.run("wait 2.1");
		Play.near(0, 0, Play.at("MainMenu"));
		Play.near(100, 100, Play.at("LogoObject"));
		Play.run("wait 2.2");
		Assert.InRange(Play.at("play").x, -0.3f, -0.08f);
		Assert.Equal(-2.47f, Play.at("play").y, 2);
		Assert.NotNull(Play.find("play").GetComponent<LeftArrowEffect>());
		Assert.NotNull(Play.find("rateus").GetComponent<rightarrow>());
		// run returns what was printed, so each click is checked by the ad call it logs or the
		// scene it loads.
		Assert.Equal("TsAdsManager.RateUs\n", Play.run("click rateus"));
		Assert.Equal("Scene2\n", Play.run("click play"));
		Assert.Equal(1, Application.loadedLevel);

		// Started again in the same process, the menu is already at 0, 0 and the logo already
		// moved off to 100, 100.
		Play.start("Scene1");
		Play.near(0, 0, Play.at("MainMenu"));
		Play.near(100, 100, Play.at("LogoObject"));
		Assert.True(Play.playing("bgsound"));
	}
}
