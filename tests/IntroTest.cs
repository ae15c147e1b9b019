/*
 * Checks the intro scene built by Program.Intro. The tap flashes the hitmarker, fades the title in
 * and then out, shows loading and asks for scene 1 exactly once, whether the intro runs out or
 * manualskip cuts it short.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IntroTest : SceneTest
{
	public IntroTest()
	{
		Program.Intro();
		Host.Frame();
	}

	[Fact]
	public void TheTapStartsTheIntroWhichSkipsItselfAndAsksForSceneOneOnce()
	{
		// The constructor's single frame has already asked for one interstitial.
		Assert.Equal(1, Get<GoogleMobileAdsDemoScript>("Ads").interstitialsRequested);
		Get<noscopethebutton>("tap").noscope();
		Assert.True(Get<Image>("hitmarker").enabled);
		Assert.False(Get<Image>("black").enabled);
		Assert.True(Get<FadeGui>("WelvivanFadeIn").enabled);
		Assert.True(Get<introscript>("intro").enabled);
		Host.Run(0.12f);
		Assert.False(Get<Image>("hitmarker").enabled);

		// The fade-out starts between 3.42 and 3.56 s after the tap, and scene 1 is asked for
		// between 5.06 and 5.26 s.
		Host.Run(3.3f);
		Assert.False(Get<FadeOut>("WelvivanFadeOut").enabled);
		Host.Run(0.14f);
		Assert.True(Get<FadeOut>("WelvivanFadeOut").enabled);
		Assert.InRange(Get<Image>("WelvivanFadeOut").color.a, 0.9f, 0.99f);
		Host.Run(1.52f);
		Assert.True(Get<Image>("loading").enabled);
		Assert.False(Get<Image>("WelviVan").enabled);
		Assert.Empty(Host.LevelsAsked);
		Host.Run(0.2f);
		Assert.Equal(new[] { 1 }, Host.LevelsAsked);
		Assert.Null(GameObject.Find("Fade"));
		Host.Run(2);
		// Two more seconds add no second request, and the skip test checks the same after
		// manualskip.
		Assert.Equal(new[] { 1 }, Host.LevelsAsked);
	}

	[Fact]
	public void ASkipDuringTheWaitAsksForSceneOneOnlyOnce()
	{
		Get<noscopethebutton>("tap").noscope();
		Host.Run(1);
		Get<introscript>("intro").manualskip();
		Assert.True(Get<FadeOut>("WelvivanFadeOut").enabled);
		Host.Run(1.8f);
		Assert.Equal(new[] { 1 }, Host.LevelsAsked);
		Host.Run(4);
		Assert.Equal(new[] { 1 }, Host.LevelsAsked);
	}
}
