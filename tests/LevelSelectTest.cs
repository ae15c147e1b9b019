/*
 * Tests the level select screen. loadlevels reads Lev and Mod from PlayerPrefs and sets which
 * level and mode buttons are interactable. loadlevel1 loads only from an unlocked button,
 * lockedbuttonsound does nothing on a locked one, and loadadlevelstart requests ads. Only button 1
 * starts interactable.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTest : SceneTest
{
	public LevelSelectTest()
	{
		for (int level = 1; level <= 10; level++)
			Make(level.ToString(), typeof(Image), typeof(Button)).GetComponent<Button>().interactable = level == 1;
		foreach (string name in new[] { "loomymode", "randymode" })
			Make(name, typeof(Image), typeof(Button)).GetComponent<Button>().interactable = false;
		Make("loomyunlock", typeof(Text)).GetComponent<Text>().text = "locked";
		Make("rkounlock", typeof(Text)).GetComponent<Text>().text = "locked";
		Make("back", typeof(Image), typeof(Button));
		Make("loading", typeof(Image)).GetComponent<Image>().enabled = false;
		Make("Levels", typeof(AudioSource));
	}

	[Fact]
	public void SavedProgressUnlocksButtonsAndAnUnlockedLevelLoads()
	{
		PlayerPrefs.SetInt("Lev", 4);
		PlayerPrefs.SetInt("Mod", 1);
		Make("select", typeof(loadlevels));
		Host.Frame();
		for (int level = 2; level <= 10; level++)
			Assert.Equal(level <= 5, Get<Button>(level.ToString()).interactable);
		Assert.True(Get<Button>("loomymode").interactable);
		Assert.Equal(" ", Get<Text>("loomyunlock").text);
		Assert.False(Get<Button>("randymode").interactable);

		// The press plays the Levels sound, shows loading and hides back; scene 2 is asked for
		// between 0.9 and 1.02 s.
		GameObject.Find("5").AddComponent<loadlevel1>().press();
		Assert.Equal(1, Get<AudioSource>("Levels").playCount);
		Assert.True(Get<Image>("loading").enabled);
		Assert.False(Get<Image>("back").enabled || Get<Button>("back").enabled);
		Host.Run(0.9f);
		Assert.Empty(Host.LevelsAsked);
		Host.Run(0.12f);
		Assert.Equal(new[] { 2 }, Host.LevelsAsked);
	}

	[Fact]
	public void TheSecondModeUnlocksRandyAndALockedButtonDoesNothing()
	{
		PlayerPrefs.SetInt("Mod", 2);
		Make("select", typeof(loadlevels));
		Host.Frame();
		Assert.True(Get<Button>("randymode").interactable);
		Assert.Equal(" ", Get<Text>("rkounlock").text);
		// With no Lev saved, button 2 stays locked, so the presses on 2 and 3 change nothing for 2
		// s.
		Assert.False(Get<Button>("2").interactable);

		GameObject.Find("2").AddComponent<loadlevel1>().press();
		GameObject.Find("3").AddComponent<lockedbuttonsound>().press();
		Host.Run(2);
		Assert.Equal(0, Get<AudioSource>("Levels").playCount);
		Assert.False(Get<Image>("loading").enabled);
		Assert.Empty(Host.LevelsAsked);

		// The same press on the unlocked button 1 asks for scene 3 by 1.02 s.
		GameObject.Find("1").AddComponent<lockedbuttonsound>().press();
		Host.Run(1.02f);
		Assert.Equal(new[] { 3 }, Host.LevelsAsked);
	}

	[Fact]
	public void TheLevelStartAsksForAnInterstitialAndShowsABanner()
	{
		GoogleMobileAdsDemoScript ads = Make("Ads", typeof(GoogleMobileAdsDemoScript)).GetComponent<GoogleMobileAdsDemoScript>();
		Make("start", typeof(loadadlevelstart));
		Host.Frame();
		Assert.Equal(1, ads.interstitialsRequested);
		Assert.True(ads.bannerView.shown);
	}
}
