/*
 * Covers level nine. Whether the title is tapped through yes2 or yes3, it hides the title and
 * starts its sound and the turndown sound. It then turns on the timer, boost, sample text and
 * jump, and sets the black image blinking. The boost test checks the speed limit and the decay.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelNineTest : SceneTest
{
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TheTapRevealsTheLevelAndTheBlackStartsBlinking(bool blinkFirst)
	{
		Level();
		Make("Quickscope 1", typeof(Image));
		Make("black", typeof(Image)).GetComponent<Image>().enabled = false;
		Make("69spooky", typeof(Image));
		Make("butwutif", typeof(Text));
		Make("turndown", typeof(AudioSource));
		Make("effect", typeof(AudioSource));
		Make("sample text", typeof(Text), typeof(Animator)).GetComponent<Text>().enabled = false;
		Make("timer", typeof(Text), typeof(time)).GetComponent<time>().enabled = false;
		Make("boost", typeof(Image)).GetComponent<Image>().enabled = false;
		GameObject title = Make("title", typeof(Image), typeof(AudioSource), typeof(level9try));
		Host.Frame();
		if (blinkFirst)
			title.GetComponent<level9try>().yes3();
		else
			title.GetComponent<level9try>().yes2();
		Host.Run(0.06f);
		Assert.True(title.GetComponent<AudioSource>().isPlaying);
		Assert.False(title.GetComponent<Image>().enabled || Get<Image>("69spooky").enabled || Get<Text>("butwutif").enabled);
		// turndown plays by 1.88 s, but the timer waits until 2.88 s.
		Host.Run(1.82f);
		Assert.True(Get<AudioSource>("turndown").isPlaying);
		Assert.False(Get<time>("timer").enabled);
		Host.Run(1);
		Assert.True(Get<time>("timer").enabled && Get<Image>("boost").enabled && Get<Text>("sample text").enabled && Get<Image>("Jump").enabled);
		bool shown = false, hidden = false;
		// Across ten frames black must be seen both shown and hidden; the test does not fix the
		// blink period.
		for (int frame = 0; frame < 10; frame++) {
			Host.Frame();
			shown |= Get<Image>("black").enabled;
			hidden |= !Get<Image>("black").enabled;
		}
		Assert.True(shown && hidden);
	}

	[Fact]
	public void TheBoostAddsSpeedBelowEightHundredWhichThenDecays()
	{
		Level();
		lv9rite boost = Make("boost", typeof(lv9rite)).GetComponent<lv9rite>();
		boost.decreaselimit = 1;
		Player player = Get<Player>("Spooky player");
		Host.Frame();
		Assert.Equal(400, player.speed);
		// At 790, below 800, one increase adds 55 to give 845. A second increase at 845 adds
		// nothing, and at 600 a frame takes off the decreaselimit of 1.
		player.speed = 790;
		boost.increase();
		Assert.Equal(845, player.speed);
		boost.increase();
		Host.Frame();
		Assert.Equal(845, player.speed);
		player.speed = 600;
		Host.Frame();
		Assert.Equal(599, player.speed);
	}
}
