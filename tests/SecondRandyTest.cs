/*
 * Runs the second boss fight and its finish on a level with the camera effects, captions, sounds
 * and finish button that the constructor adds. The first test follows the intro, the timed hits on
 * the player and the two snipes that bring up the finish button. The second test turns the boss
 * off and plays only the ending. Both tests advance host time and check which objects, sounds and
 * saved values have changed at each step.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class SecondRandyTest : SceneTest
{
	public SecondRandyTest()
	{
		Level();
		GameObject.Find("Main Camera").AddComponent<mlgeffect>().enabled = false;
		GameObject.Find("Main Camera").AddComponent<ScreenOverlay>().enabled = false;
		foreach (string name in new[] { "orton joined", "wtfm8", "rekme", "uwotm9", "ortonrekt" })
			Make(name, typeof(Text)).GetComponent<Text>().enabled = false;
		foreach (string name in new[] { "myhope", "effect", "watchout" })
			Make(name, typeof(AudioSource));
		foreach (string name in new[] { "randyhealth", "pause", "Quickscope" })
			Make(name, typeof(Image)).GetComponent<Image>().enabled = false;
		Make("glass", typeof(Animator));
		Make("+420", typeof(Text), typeof(FadeGui)).GetComponent<FadeGui>().enabled = false;
		Make("finish", typeof(Image), typeof(Animator), typeof(AudioSource), typeof(finishrandy)).GetComponent<Image>().enabled = false;
		Make("cleared").transform.position = new Vector3(50, 0, 0);
		Make("randy", typeof(randysecondwar), typeof(AudioSource), typeof(SpriteRenderer)).GetComponent<randysecondwar>().easiness = 1;
	}

	[Fact]
	public void TheIntroLeadsToTimedHitsAndTheSnipesBringTheFinishButton()
	{
		randysecondwar randy = Get<randysecondwar>("randy");
		randy.scopyrandy = new Sprite();
		Host.Frame();
		Assert.True(Get<Text>("orton joined").enabled);
		// The song starts between 8.66 s and 8.72 s into the intro, together with the last intro
		// caption.
		Host.Run(8.66f);
		Assert.False(Get<AudioSource>("myhope").isPlaying);
		Host.Run(0.06f);
		Assert.True(Get<AudioSource>("myhope").isPlaying && Get<Text>("uwotm9").enabled);
		Host.Run(2.3f);
		// By about 11 s the boss stands at its set spot showing the scope sprite. Ten seconds
		// later the glass is gone, and the effects, the scope and the controls are on.
		Assert.Equal(new Vector3(6.68f, -1.42f, 0), randy.transform.position);
		Assert.Same(randy.scopyrandy, Get<SpriteRenderer>("randy").sprite);
		Assert.NotNull(GameObject.Find("glass"));
		Host.Run(10);
		Assert.Null(GameObject.Find("glass"));
		Assert.True(Get<mlgeffect>("Main Camera").enabled && Get<ScreenOverlay>("Main Camera").enabled);
		Assert.True(Get<Image>("Quickscope").enabled && Get<Image>("Jump").enabled && Get<Text>("PointText").enabled);
		Assert.Equal(5, Get<Player>("Spooky player").curHealth);
		// Player health drops from 5 to 4 in the next second. After the boss's health is set to 1,
		// no further hit lands in two seconds.
		Host.Run(1);
		Assert.Equal(4, Get<Player>("Spooky player").curHealth);
		randy.health = 1;
		Host.Run(2);
		Assert.Equal(4, Get<Player>("Spooky player").curHealth);

		randy.health = 0.15f;
		quickscopesecond scope = GameObject.Find("Quickscope").AddComponent<quickscopesecond>();
		GameObject.Find("Quickscope").AddComponent<AudioSource>();
		// From health 0.15, the first snipe leaves the bar at 0.05 with no finish button. The
		// second snipe brings the button up with 841 points and turns the scope and the effect
		// off.
		scope.dod();
		Host.Frame();
		Assert.False(Get<Image>("finish").enabled);
		Assert.Equal(0.05f, GameObject.Find("randyhealth").transform.localScale.x, 3);
		scope.dod();
		Assert.Equal(841, Get<gameMaster>("GameMaster").points);
		Host.Frame();
		Assert.True(Get<Image>("finish").enabled && Get<Animator>("finish").enabled);
		Assert.False(Get<Image>("Quickscope").enabled || Get<mlgeffect>("Main Camera").enabled);
	}

	[Fact]
	public void TheFinishPlaysTheEndingSavesAndLoadsTheNextScene()
	{
		foreach (string name in new[] { "Spooky anim", "randyanim", "rkoexp", "REKTT" })
			Make(name, typeof(SpriteRenderer), typeof(Animator));
		Get<randysecondwar>("randy").enabled = false;
		Application.loadedLevel = 8;
		Host.Frame();
		// With scene 8 loaded, the finish is expected to save Lev 7 by about 5.9 s. It fades the
		// player by 8.9 s with the cleared marker at x = 5, and requests scene 9 by 10.9 s.
		Get<finishrandy>("finish").dod();
		Assert.True(Get<AudioSource>("finish").isPlaying);
		Assert.Equal(-8.5f, GameObject.Find("Spooky anim").transform.position.x);
		Assert.True(Get<Animator>("randyanim").enabled);
		Host.Run(0.72f);
		Assert.True(Get<AudioSource>("watchout").isPlaying);
		Host.Run(5.2f);
		Assert.Equal(7, PlayerPrefs.GetInt("Lev", 0));
		Assert.False(Get<FadeOut>("Spooky player").enabled);
		Host.Run(3);
		Assert.True(Get<FadeOut>("Spooky player").enabled);
		Assert.Equal(5, GameObject.Find("cleared").transform.position.x);
		Host.Run(2);
		Assert.Equal(new[] { 9 }, Host.LevelsAsked);
		Assert.Equal(1, PlayerPrefs.GetInt("swagpoints", 0));
	}
}
