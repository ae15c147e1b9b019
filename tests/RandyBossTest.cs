/*
 * Runs the first boss fight: the opening captions, the lunge that can kill the player, the rerko
 * trigger, the final snipes and two level endings. The constructor builds the shared level plus
 * hidden captions, the health bar and a scope with its snipe script. It also aims the boss at the
 * player from x = 20. Tests then let host time run and read which captions, sprites and saved
 * values have changed.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RandyBossTest : SceneTest
{
	randyfirstwar randy;

	public RandyBossTest()
	{
		Level();
		foreach (string name in new[] { "orton joined", "getreadyfor", "uwotm9", "snoop joined" })
			Make(name, typeof(Text)).GetComponent<Text>().enabled = false;
		Make("randyhealth", typeof(Image)).GetComponent<Image>().enabled = false;
		Make("Quickscope 1", typeof(Image), typeof(AudioSource), typeof(scopebossrandy)).GetComponent<Image>().enabled = false;
		Make("+69", typeof(Text), typeof(FadeGui)).GetComponent<FadeGui>().enabled = false;
		randy = Make("randy", typeof(randyfirstwar), typeof(AudioSource), typeof(SpriteRenderer), typeof(Rigidbody2D)).GetComponent<randyfirstwar>();
		randy.target = GameObject.Find("Spooky player").transform;
		randy.transform.position = new Vector3(20, 0, 0);
		randy.speed = 0.5f;
	}

	[Fact]
	public void AfterTheCaptionsRandyLungesAndCatchingThePlayerKillsIt()
	{
		// A new clip is set here so that Assert.Same can show it is the one the boss's audio
		// source later holds.
		randy.watchout = new AudioClip();
		Host.Frame();
		Assert.True(Get<Text>("orton joined").enabled);
		// The three captions last about 1 s, 2 s and 2 s. Only after the last one does the boss
		// lunge, with its gravity off.
		Host.Run(1.02f);
		Assert.False(Get<Text>("orton joined").enabled);
		Assert.True(Get<Text>("getreadyfor").enabled);
		Host.Run(2);
		Assert.True(Get<Text>("uwotm9").enabled);
		Host.Run(2);
		Assert.False(Get<Text>("uwotm9").enabled);
		Assert.True(randy.rkoing && Get<Image>("randyhealth").enabled && Get<Image>("Jump").enabled);
		Assert.Equal(0, Get<Rigidbody2D>("randy").gravityScale);
		Assert.Same(randy.watchout, Get<AudioSource>("randy").clip);
		Host.Run(0.54f);
		Assert.False(Get<Image>("Quickscope 1").enabled);
		Host.Frame();
		// One frame after the lunge starts, the boss stands at x = 5.5 (from 20) and the scope
		// shows; it hides again within 0.24 s.
		Assert.Equal(5.5f, randy.transform.position.x, 3);
		Assert.True(Get<Image>("Quickscope 1").enabled);
		Host.Run(0.24f);
		Assert.False(Get<Image>("Quickscope 1").enabled);
		Assert.Equal(0.6f, Get<BoxCollider2D>("Spooky player").size.y);
		Assert.True(Get<Rigidbody2D>("Spooky player").velocity.x < 0);
		Assert.False(Get<Player>("Spooky player").dead);
		Host.Run(1);
		// The player is hit but not yet dead, and is expected to die within the following second.
		Assert.True(Get<Player>("Spooky player").dead);
	}

	[Fact]
	public void RerkoMovesRandyOnAndTheLastSnipeBringsSnoopAndEndsTheLevel()
	{
		foreach (string name in new[] { "Snoop", "lennygrenade" })
			Make(name, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
		foreach (string name in new[] { "snoper", "lennymator" })
			Make(name, typeof(Animator)).GetComponent<Animator>().enabled = false;
		Make("explosion", typeof(AudioSource), typeof(Animator), typeof(SpriteRenderer));
		Make("lvl5end", typeof(lvl5end), typeof(AudioSource));
		Make("cleared").transform.position = new Vector3(50, 0, 0);
		GameObject rerko = Make("rerko", typeof(rerko), typeof(BoxCollider2D));
		Application.loadedLevel = 6;
		// Speed 0 keeps the boss from moving on its own, so the position checks reflect only the
		// trigger.
		randy.speed = 0;
		Host.Frame();
		Host.Contact(rerko);
		Host.Run(0.12f);
		Assert.Equal(0, randy.rkonum);
		Assert.Equal(new Vector3(11, 5.4f, 0), randy.transform.position);
		Assert.Equal(new Vector2(-80, 42.72f), Get<Image>("Quickscope 1").rectTransform.anchoredPosition);

		// With health 2, the first snipe leaves 1 and 70 points; the second snipe, at health 1,
		// starts the ending.
		randy.health = 2;
		scopebossrandy scope = Get<scopebossrandy>("Quickscope 1");
		scope.dod();
		Assert.False(randy.rkoing);
		Assert.Equal(1, randy.health);
		Assert.Equal(70, Get<gameMaster>("GameMaster").points);
		Assert.True(Get<Rigidbody2D>("randy").velocity.y > 0);
		scope.dod();
		Host.Frame();
		Assert.True(Get<Text>("snoop joined").enabled);
		Host.Run(1.02f);
		Assert.True(Get<SpriteRenderer>("Snoop").enabled && Get<Animator>("snoper").enabled);
		Host.Run(1);
		Assert.True(Get<SpriteRenderer>("lennygrenade").enabled);
		Host.Run(1);
		Assert.True(Get<AudioSource>("explosion").isPlaying && Get<SpriteRenderer>("explosion").enabled);
		Host.Run(2);
		Assert.Null(GameObject.Find("lennymator"));
		// With scene 6 loaded, the ending is expected to save Lev 5 and Mod 2 about 5 s after the
		// last snipe. It then requests scene 7 by about 7 s and keeps 139 points.
		Assert.Equal(5, PlayerPrefs.GetInt("Lev", 0));
		Assert.Equal(2, PlayerPrefs.GetInt("Mod", 0));
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("Snoop"));
		Host.Run(1.8f);
		Assert.Equal(new[] { 7 }, Host.LevelsAsked);
		Assert.Equal(139, PlayerPrefs.GetInt("swagpoints", 0));
	}

	[Fact]
	public void TheLevelSixEndSavesAndLoadsTheNextScene()
	{
		randy.enabled = false;
		Make("cleared").transform.position = new Vector3(50, 0, 0);
		lvl6end end = Make("end", typeof(lvl6end), typeof(AudioSource)).GetComponent<lvl6end>();
		end.mom = new AudioClip();
		PlayerPrefs.SetInt("Lev", 8);
		Application.loadedLevel = 7;
		Host.Frame();
		end.StartCoroutine(end.end());
		Assert.Same(end.mom, end.GetComponent<AudioSource>().clip);
		Assert.True(end.GetComponent<AudioSource>().isPlaying);
		// Lev, already 8, stays at 8 while scene 7 ends. Scene 8 is requested between 1.98 s and
		// 2.02 s, and the cleared marker moves to x = 0.
		Assert.Equal(8, PlayerPrefs.GetInt("Lev", 0));
		Host.Run(1.98f);
		Assert.Empty(Host.LevelsAsked);
		Host.Run(0.04f);
		Assert.Equal(new[] { 8 }, Host.LevelsAsked);
		Assert.Equal(1, PlayerPrefs.GetInt("swagpoints", 0));
		Assert.Equal(0, GameObject.Find("cleared").transform.position.x);
	}
}
