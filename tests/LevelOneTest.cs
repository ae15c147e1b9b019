/*
 * Tests the triggers of the early levels. The first-scene trigger locks the controls while Snoop
 * walks off, and the level three trigger sends Snoop off. The doritos play the RKO, save progress
 * and load the next scene, and the retreat does the same from level 5. The constructor puts Snoop
 * and the cleared marker at x 100 and adds a disabled randy animator.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelOneTest : SceneTest
{
	public LevelOneTest()
	{
		Level();
		Make("Snoop").transform.position = new Vector3(100, 0, 0);
		Make("cleared").transform.position = new Vector3(100, 0, 0);
		Make("randy", typeof(Animator)).GetComponent<Animator>().enabled = false;
	}

	[Fact]
	public void SnoopWalksOffWhileTheControlsAreLockedForTwoSeconds()
	{
		GameObject trigger = Make("trigger", typeof(firstscene), typeof(AudioSource), typeof(BoxCollider2D));
		Host.Frame();
		Host.Contact(trigger);
		// The contact plays the trigger's sound once and hides and disables both arrow buttons.
		Assert.Equal(1, trigger.GetComponent<AudioSource>().playCount);
		Assert.False(Get<Image>("Left").enabled || Get<Image>("Right").enabled);
		Assert.False(Get<buttoncontrol2>("Left").enabled || Get<buttoncontrol>("Right").enabled);
		// The controls come back between 1.9 and 2.02 s, by which time Snoop has gone from x 100
		// to 120.2; by 5.02 s he and the trigger are destroyed.
		Host.Run(1.9f);
		Assert.False(Get<buttoncontrol>("Right").enabled);
		Host.Run(0.12f);
		Assert.True(Get<Image>("Left").enabled && Get<Image>("Right").enabled);
		Assert.True(Get<buttoncontrol2>("Left").enabled && Get<buttoncontrol>("Right").enabled);
		Assert.Equal(120.2f, GameObject.Find("Snoop").transform.position.x, 3);
		Host.Run(3);
		Assert.Null(GameObject.Find("Snoop"));
		Assert.Null(GameObject.Find("trigger"));
	}

	[Fact]
	public void KillingSnoopOnLevelThreeSendsHimOff()
	{
		GameObject trigger = Make("trigger", typeof(snooplvl3), typeof(BoxCollider2D));
		Host.Frame();
		Host.Contact(trigger);
		// The contact switches the trigger collider off at once but leaves Right enabled.
		Assert.False(trigger.GetComponent<BoxCollider2D>().enabled);
		Assert.True(Get<buttoncontrol>("Right").enabled);
		Host.Run(5.1f);
		Assert.Null(GameObject.Find("Snoop"));
		Assert.Null(GameObject.Find("trigger"));
	}

	[Fact]
	public void TheDoritosPlayTheRkoSaveTheLevelAndLoadTheNext()
	{
		AudioClip watchout = new AudioClip();
		Sprite rkoed = new Sprite();
		GameObject doritos = Make("doritos", typeof(doritosscene), typeof(AudioSource), typeof(BoxCollider2D), typeof(SpriteRenderer));
		doritos.GetComponent<doritosscene>().watchout = watchout;
		doritos.GetComponent<doritosscene>().rkoed = rkoed;
		// With loadedLevel 2 the run saves Lev 1 and asks for scene 3; the retreat test's 5 gives
		// 4 and 6 in the same way.
		Application.loadedLevel = 2;
		Host.Frame();
		Get<gameMaster>("GameMaster").points = 300;
		Host.Contact(doritos);
		Assert.False(doritos.GetComponent<BoxCollider2D>().enabled || doritos.GetComponent<SpriteRenderer>().enabled);
		Assert.False(Get<buttoncontrol2>("Left").enabled || Get<buttoncontrol>("Right").enabled || Get<Image>("Jump").enabled);
		// By 4.02 s the clip is watchout, randy animates and cleared has moved to x 60.
		Host.Run(4.02f);
		Assert.Same(watchout, doritos.GetComponent<AudioSource>().clip);
		Assert.True(Get<Animator>("randy").enabled);
		Assert.Equal(60, GameObject.Find("cleared").transform.position.x);
		// By 7.72 s the player is knocked down: his collider is 0.6 tall, the sprite is rkoed and
		// he moves left, while Lev is still unsaved.
		Host.Run(3.7f);
		Assert.Equal(0.6f, Get<BoxCollider2D>("Spooky player").size.y);
		Assert.Same(rkoed, Get<SpriteRenderer>("Spooky player").sprite);
		Assert.True(Get<Rigidbody2D>("Spooky player").velocity.x < 0);
		Assert.Equal(0, PlayerPrefs.GetInt("Lev", 0));
		// The fade-out and Lev 1 come by 10.22 s and alpha 0 by 12.12 s. Scene 3 is asked for and
		// the 300 points are saved by 12.22 s.
		Host.Run(2.5f);
		Assert.True(Get<FadeOut>("Spooky player").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("Lev", 0));
		Host.Run(1.9f);
		Assert.Equal(0, Get<SpriteRenderer>("Spooky player").color.a);
		Assert.Empty(Host.LevelsAsked);
		Host.Run(0.1f);
		Assert.Equal(300, PlayerPrefs.GetInt("swagpoints", 0));
		Assert.Equal(new[] { 3 }, Host.LevelsAsked);
	}

	[Fact]
	public void TheDoritosKeepAHigherSavedLevel()
	{
		// A saved Lev of 3 stays unchanged through the whole doritos run.
		PlayerPrefs.SetInt("Lev", 3);
		GameObject doritos = Make("doritos", typeof(doritosscene), typeof(AudioSource), typeof(BoxCollider2D), typeof(SpriteRenderer));
		Host.Frame();
		Host.Contact(doritos);
		Host.Run(12.3f);
		Assert.Equal(3, PlayerPrefs.GetInt("Lev", 0));
	}

	[Fact]
	public void TheRetreatLocksTheControlsSavesAndLoadsTheNextScene()
	{
		Make("mtndew 11", typeof(SpriteRenderer));
		Make("loomy");
		Make("timer");
		GameObject retreat = Make("retreat", typeof(retreat), typeof(AudioSource), typeof(BoxCollider2D));
		// The saved Lev of 2 is below the 4 this run writes, and the swagpoints of 77 come out
		// unchanged.
		PlayerPrefs.SetInt("Lev", 2);
		PlayerPrefs.SetInt("swagpoints", 77);
		Application.loadedLevel = 5;
		Host.Frame();
		Host.Contact(retreat);
		Host.Frame();
		Assert.False(Get<buttoncontrol2>("Left").enabled || Get<buttoncontrol>("Right").enabled || Get<Image>("Jump").enabled);
		Assert.Null(GameObject.Find("loomy"));
		Assert.Null(GameObject.Find("timer"));
		Assert.Equal(4, PlayerPrefs.GetInt("Lev", 0));
		Assert.Equal(77, PlayerPrefs.GetInt("swagpoints", 0));
		// The fade-out is on by 3.02 s with cleared at x 0, and scene 6 is asked for by 4.02 s.
		Host.Run(3.02f);
		Assert.True(Get<FadeOut>("Spooky player").enabled);
		Assert.Equal(0, GameObject.Find("cleared").transform.position.x);
		Host.Run(1);
		Assert.Equal(new[] { 6 }, Host.LevelsAsked);
	}
}
