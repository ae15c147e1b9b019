/*
 * Drives the main menu scripts on bare named objects and checks which images, buttons and texts
 * each one turns on or off. Each test builds only the objects the scripts find by name, calls a
 * handler directly or lets host time run, then asserts what is visible. The first test chains its
 * steps, so each handler starts from the screen the previous one left.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTest : SceneTest
{
	static readonly string[] levels = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };

	/// <summary>
	/// An entry counts as shown only when its image and its button are both enabled; one without
	/// the other fails the check.
	/// </summary>
	static bool Shown(string name) => Get<Image>(name).enabled && Get<Button>(name).enabled;

	[Fact]
	public void PlayEndlessStoryAndBackSwapTheMenus()
	{
		foreach (string name in new[] { "Play", "Credits", "Exit", "story", "endless", "backfromplay", "backfromendless", "randymode", "loomymode", "back" })
			Make(name, typeof(Image), typeof(Button), typeof(AudioSource));
		foreach (string name in levels)
			Make(name, typeof(Image), typeof(Button));
		Make("rkounlock", typeof(Text));
		Make("loomyunlock", typeof(Text));
		GameObject.Find("Play").AddComponent<playbuttonscript>().play();
		Assert.True(Shown("story") && Shown("endless") && Shown("backfromplay"));
		Assert.False(Get<Image>("Play").enabled || Get<Image>("Credits").enabled || Get<Image>("Exit").enabled);

		GameObject.Find("endless").AddComponent<endlessmode>().play();
		Assert.True(Shown("randymode") && Shown("loomymode") && Shown("backfromendless"));
		Assert.True(Get<Text>("rkounlock").enabled && Get<Text>("loomyunlock").enabled);
		Assert.False(Shown("story") || Shown("endless") || Shown("backfromplay"));

		GameObject.Find("story").AddComponent<playscript>().play();
		Assert.All(levels, name => Assert.True(Shown(name)));
		Assert.True(Shown("back"));
		GameObject.Find("back").AddComponent<backscript>().back();
		Assert.All(levels, name => Assert.False(Get<Image>(name).enabled || Get<Button>(name).enabled));
		Assert.True(Shown("story") && Shown("endless") && Shown("backfromplay"));
	}

	[Fact]
	public void CreditsShowForThreeSecondsExitQuitsAndTheAdButtonShowsAnAd()
	{
		foreach (string name in new[] { "Play", "Credits", "Exit" })
			Make(name, typeof(Image), typeof(AudioSource));
		Make("creditstext", typeof(Text)).GetComponent<Text>().enabled = false;
		Make("Ads", typeof(GoogleMobileAdsDemoScript));
		GameObject.Find("Credits").AddComponent<credits>().showcredits();
		Assert.True(Get<Text>("creditstext").enabled);
		Assert.False(Get<Image>("Play").enabled || Get<Image>("Credits").enabled || Get<Image>("Exit").enabled);
		// The credits are asserted still up at 2.9 s and gone by 3.02 s, which pins their display
		// time between the two.
		Host.Run(2.9f);
		Assert.False(Get<Image>("Play").enabled);
		Host.Run(0.12f);
		Assert.False(Get<Text>("creditstext").enabled);
		Assert.True(Get<Image>("Play").enabled && Get<Image>("Credits").enabled && Get<Image>("Exit").enabled);

		GameObject.Find("Exit").AddComponent<w>().exit();
		Assert.True(Host.QuitAsked);
		GameObject.Find("Play").AddComponent<m>().callad();
		Assert.Equal(1, Get<GoogleMobileAdsDemoScript>("Ads").adsShown);
	}

	[Fact]
	public void TheCaptionsCycle()
	{
		Text caption = Make("caption", typeof(Text), typeof(textchange)).GetComponent<Text>();
		Text other = Make("caption2", typeof(Text), typeof(textchange2)).GetComponent<Text>();
		// After this one frame the first caption is expected to hold its opening text before any
		// time has run.
		Host.Frame();
		Assert.Equal(" BUSH DID 911 ", caption.text);
		// The checks that follow trace both cycles: the first caption moves on by 0.1 s and the
		// second by 0.5 s. By 1.5 s both show a later text, and by 2.74 s the first has wrapped to
		// its start after three texts while the second shows its fourth. The second wraps by 3.04
		// s.
		Host.Run(0.1f);
		Assert.Equal(" SWEG LVL 420 ", caption.text);
		Assert.Equal(" BUSH DID 911 ", other.text);
		Host.Run(0.4f);
		Assert.Equal(" THUGLIFE xD ", other.text);
		Host.Run(1);
		Assert.Equal(" WOW DIS GAME 420/69 \n LOOMYSPOT R8ING ", caption.text);
		Assert.Equal(" LOOMYNARTI CONFIRMED !!1 ", other.text);
		Host.Run(1.24f);
		Assert.Equal(" BUSH DID 911 ", caption.text);
		Assert.Equal(" 69MLG420ME ", other.text);
		Host.Run(0.3f);
		Assert.Equal(" SWEG LVL 420 ", caption.text);
		Assert.Equal(" BUSH DID 911 ", other.text);
	}
}
