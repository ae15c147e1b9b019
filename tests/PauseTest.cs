/*
 * Checks the pause menu, the restart counter and the skip flow on a level built by the shared
 * setup. The constructor adds four hidden menu entries, the pause control, the ad object and a
 * hidden message, then runs one frame before each test acts. Tests call the handlers directly and
 * advance host time to reach the delayed steps.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PauseTest : SceneTest
{
	static readonly string[] menu = { "pausebg", "resume", "3spooky5me", "restart" };

	public PauseTest()
	{
		Level();
		foreach (string name in menu)
			Make(name, typeof(Image), typeof(AudioSource)).GetComponent<Image>().enabled = false;
		Make("Quickscope", typeof(Image));
		Make("pause", typeof(pausescript), typeof(Image));
		Make("Ads", typeof(GoogleMobileAdsDemoScript));
		Make("req", typeof(Text)).GetComponent<Text>().enabled = false;
		Host.Frame();
	}

	[Fact]
	public void PauseStopsTimeAndHidesTheControlsResumeUndoesIt()
	{
		Get<pausescript>("pause").pause();
		Assert.Equal(0, Time.timeScale);
		Assert.False(Get<Text>("PointText").enabled || Get<Image>("Quickscope").enabled);
		Assert.False(Get<Image>("Left").enabled || Get<Image>("Right").enabled || Get<Image>("Jump").enabled);
		Assert.False(Get<buttoncontrol2>("Left").enabled || Get<buttoncontrol>("Right").enabled || Get<jumpbutton>("Jump").enabled);
		Assert.All(menu, name => Assert.True(Get<Image>(name).enabled));
		Assert.True(Get<pausescript>("pause").ispaused);

		GameObject.Find("resume").AddComponent<dt>().resume();
		Assert.Equal(1, Time.timeScale);
		Assert.True(Get<Text>("PointText").enabled);
		Assert.True(Get<Image>("Left").enabled && Get<Image>("Right").enabled && Get<Image>("Jump").enabled);
		Assert.True(Get<buttoncontrol2>("Left").enabled && Get<buttoncontrol>("Right").enabled && Get<jumpbutton>("Jump").enabled);
		Assert.All(menu, name => Assert.False(Get<Image>(name).enabled));
		Assert.False(Get<pausescript>("pause").ispaused);
	}

	[Fact]
	public void EveryThirdRetryShowsAnAdAndEachAsksForTheSameScene()
	{
		Application.loadedLevel = 4;
		for (int retry = 1; retry <= 4; retry++) {
			// Each retry loads the scene again, whose new restart button reads the saved count.
			GameObject restart = Make("retry " + retry, typeof(dw), typeof(AudioSource));
			Host.Frame();
			// Time is stopped first, so the check after the call shows it was set back to 1.
			Time.timeScale = 0;
			restart.GetComponent<dw>().retry();
			Assert.Equal(1, Time.timeScale);
			// Across retries one to four the saved count reads 1, 2, 0, 1 and the ad total reads
			// 0, 0, 1, 1. The ad therefore comes on the third retry, and the count wraps to 0
			// there.
			Assert.Equal(retry >= 3 ? 1 : 0, Get<GoogleMobileAdsDemoScript>("Ads").adsShown);
			Assert.Equal(retry % 3, PlayerPrefs.GetInt("retrynum", -1));
		}
		Assert.Equal(new[] { 4, 4, 4, 4 }, Host.LevelsAsked);
	}

	[Fact]
	public void SkipOfflineShowsAMessageAndOnlineShowsTheAdThenLoadsTheNextScene()
	{
		Application.loadedLevel = 4;
		ed skip = GameObject.Find("3spooky5me").AddComponent<ed>();
		skip.showadthenskip();
		Assert.True(Get<Text>("req").enabled);
		// Offline, the message is expected to clear within about two seconds, with no ad shown and
		// no scene requested.
		Host.Run(2.02f);
		Assert.False(Get<Text>("req").enabled);
		Assert.Empty(Host.LevelsAsked);
		Assert.Equal(0, Get<GoogleMobileAdsDemoScript>("Ads").adsShown);

		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		skip.showadthenskip();
		Assert.False(Get<Text>("req").enabled);
		Assert.Equal(1, Get<GoogleMobileAdsDemoScript>("Ads").adsShown);
		// Online, the next scene (5 from level 4) is requested between 0.9 s and 1.02 s after the
		// ad.
		Host.Run(0.9f);
		Assert.Empty(Host.LevelsAsked);
		Host.Run(0.12f);
		Assert.Equal(new[] { 5 }, Host.LevelsAsked);
	}
}
