/*
 * Tests the final boss scene in three parts: the intro's sound cues and their timing, Snoop's
 * entry and his attacks between the two targets, and the last snipes, which bring up the finish
 * whose ending asks for scene 1. The constructor places Snoop at x 110, between target at x 100
 * and target2 at x 120, with health 1 and step 0.1. It leaves the bar, the scope and the trigger
 * colliders off. The tests then drive the scene with frames, timed runs and contacts.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FinalBossTest : SceneTest
{
	/// <summary>
	/// These texts are made enabled; the join contact turns Text 2 off, and the start of the fight
	/// turns Text 5 on.
	/// </summary>
	static readonly string[] texts = { "Text 2", "Text 3", "Text 4", "Text 5" };

	[Fact]
	public void TheIntroPlaysItsCuesAndEndsWithSoundThree()
	{
		foreach (string name in new[] { "sound1", "sound2", "sound3", "sound4" })
			Make(name, typeof(AudioSource));
		Make("intro", typeof(lv10introsoundadjust));
		// sound2 starts between 2.68 and 2.74 s. sound3 is not playing at 15.48 s but is by 15.68
		// s, when sound1 has stopped and sound4 has played once.
		Host.Run(2.68f);
		Assert.Equal(0, Get<AudioSource>("sound2").playCount);
		Host.Run(0.06f);
		Assert.Equal(1, Get<AudioSource>("sound2").playCount);
		Host.Run(12.74f);
		Assert.False(Get<AudioSource>("sound3").isPlaying);
		Host.Run(0.2f);
		Assert.True(Get<AudioSource>("sound3").isPlaying);
		Assert.False(Get<AudioSource>("sound1").isPlaying);
		Assert.Equal(1, Get<AudioSource>("sound4").playCount);
	}

	public FinalBossTest()
	{
		Level();
		foreach (string name in texts)
			Make(name, typeof(Text));
		Make("snoop joined", typeof(Text)).GetComponent<Text>().enabled = false;
		foreach (string name in new[] { "healthbar", "Quickscope", "colors" })
			Make(name, typeof(Image)).GetComponent<Image>().enabled = false;
		foreach (string name in new[] { "target", "target2", "snopyline" })
			Make(name, typeof(BoxCollider2D)).GetComponent<BoxCollider2D>().enabled = false;
		Make("explosion4", typeof(Animator), typeof(SpriteRenderer), typeof(AudioSource)).GetComponent<Animator>().enabled = false;
		Make("Snoop", typeof(snoopboss), typeof(BoxCollider2D), typeof(SpriteRenderer));
		GameObject.Find("Snoop").transform.position = new Vector3(110, 0, 0);
		snoopboss boss = Get<snoopboss>("Snoop");
		boss.health = 1;
		boss.step = 0.1f;
		boss.easiness = 1;
		boss.target = GameObject.Find("target").transform;
		boss.target2 = GameObject.Find("target2").transform;
		GameObject.Find("target").transform.position = new Vector3(100, 0, 0);
		GameObject.Find("target2").transform.position = new Vector3(120, 0, 0);
		Make("+420", typeof(Text), typeof(FadeGui)).GetComponent<FadeGui>().enabled = false;
		Make("finish", typeof(Image), typeof(Animator), typeof(finishsnoop)).GetComponent<Image>().enabled = false;
	}

	[Fact]
	public void SnoopJoinsFramedThenAttacksBetweenTheTargets()
	{
		GameObject trigger = Make("snoopwar", typeof(snoopwar), typeof(BoxCollider2D));
		Host.Frame();
		Host.Contact(trigger);
		Transform camera = GameObject.Find("Main Camera").transform;
		Assert.True(Get<Text>("snoop joined").enabled);
		Assert.False(Get<buttoncontrol>("Right").enabled || Get<Image>("Left").enabled || Get<Text>("Text 2").enabled);
		// The contact zooms the camera to size 3 at (119.2, -1.7), and by 1.02 s it has panned to
		// x 111.7.
		Assert.Equal(3, Get<Camera>("Main Camera").orthographicSize);
		Assert.Equal(new Vector3(119.2f, -1.7f, 0), camera.position);
		Host.Run(1.02f);
		Assert.Equal(111.7f, camera.position.x);
		// The attack starts between 1.98 and 2.02 s after the contact, along with the bar, scope,
		// controls and camera follow.
		Host.Run(0.96f);
		Assert.False(Get<snoopboss>("Snoop").attacking);
		Host.Run(0.04f);
		Assert.True(Get<snoopboss>("Snoop").attacking && Get<Player>("Spooky player").snoopboss);
		Assert.True(Get<Image>("healthbar").enabled && Get<Image>("Quickscope").enabled && Get<buttoncontrol>("Right").enabled && Get<Text>("Text 5").enabled);
		Assert.True(Get<CameraFollow>("Main Camera").enabled && Get<BoxCollider2D>("target").enabled);
		// While the fight is on, the player moves at speed 200.
		Assert.Equal(200, Get<Player>("Spooky player").speed);

		// One second of attack moves Snoop 5.1 left, from 110 toward target at 100.
		Host.Run(1);
		Assert.Equal(104.9f, GameObject.Find("Snoop").transform.position.x, 3);
		GameObject.Find("target").AddComponent<target1>();
		// Touching the target component leaves the player at health 4 and starts a pause in the
		// attack.
		Host.Contact(GameObject.Find("target"));
		Assert.Equal(4, Get<Player>("Spooky player").curHealth);
		Host.Run(0.98f);
		Assert.False(Get<snoopboss>("Snoop").attacking);
		// It heads for target 2 through the whole wait.
		Assert.Equal(109.8f, GameObject.Find("Snoop").transform.position.x, 3);
		// The attack resumes between 0.98 and 1.02 s after the hit.
		Host.Run(0.04f);
		Assert.True(Get<snoopboss>("Snoop").attacking);
		// The attack is cleared by hand, so only the target2 contact can turn it back on.
		Get<snoopboss>("Snoop").attacking = false;
		GameObject.Find("target2").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("target2").AddComponent<target2>();
		Host.Contact(GameObject.Find("target2"));
		Assert.True(Get<snoopboss>("Snoop").attacking);
	}

	[Fact]
	public void TheSnipeThatCrossesZeroShowsTheFinishWhoseEndingReturnsToSceneOne()
	{
		foreach (string name in new[] { "explosion", "explosion1", "explosion2", "explosion3", "cena", "spookyanim", "snoopanim", "black" })
			Make(name, typeof(Animator), typeof(SpriteRenderer), typeof(AudioSource), typeof(Image));
		foreach (string name in new[] { "sound4", "effect", "tetet" })
			Make(name, typeof(AudioSource));
		foreach (string name in new[] { "Text 6", "Text 7", "Text 8" })
			Make(name, typeof(Text), typeof(Animator)).GetComponent<Text>().enabled = false;
		Make("snoopwar", typeof(snoopwar), typeof(BoxCollider2D)).GetComponent<snoopwar>().somevalue = 0.1f;
		// With health 0.15 the first snipe leaves the finish hidden and the second shows it. After
		// a third, health reads -0.05 and the points are 1261.
		Get<snoopboss>("Snoop").health = 0.15f;
		quickscopefinal scope = GameObject.Find("Quickscope").AddComponent<quickscopefinal>();
		GameObject.Find("Quickscope").AddComponent<AudioSource>();
		Host.Frame();
		scope.dod();
		Assert.False(Get<Image>("finish").enabled);
		scope.dod();
		Assert.True(Get<Image>("finish").enabled && Get<Animator>("finish").enabled);
		Assert.False(Get<Text>("Text 2").enabled || Get<Image>("Quickscope").enabled);
		scope.dod();
		Assert.Equal(-0.05f, Get<snoopboss>("Snoop").health, 3);
		Assert.Equal(1261, Get<gameMaster>("GameMaster").points);
		Host.Frame();
		// A frame after the kill, both Snoop's collider and snopyline are off.
		Assert.False(Get<BoxCollider2D>("Snoop").enabled || Get<BoxCollider2D>("snopyline").enabled);

		// Calling dod on the finish starts the ending: cena plays, the camera is at (-0.6, 0.8) by
		// 0.7 s, and cena is gone by 0.9 s.
		Get<finishsnoop>("finish").dod();
		Assert.True(Get<AudioSource>("cena").isPlaying);
		Host.Run(0.7f);
		Assert.Equal(new Vector3(-0.6f, 0.8f, 0), GameObject.Find("Main Camera").transform.position);
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("cena"));
		// Later steps come at these times: explosion4 and the explosion sound by 4.2 s, effect
		// silent by 4.7 s, and Text 8 and tetet by 8.7 s. Scene 1 is asked for once, between 17.1
		// and 17.2 s.
		Host.Run(3.3f);
		Assert.True(Get<Animator>("explosion4").enabled && Get<AudioSource>("explosion").isPlaying);
		Host.Run(0.5f);
		Assert.Equal(0, Get<AudioSource>("effect").volume, 3);
		Host.Run(4);
		Assert.True(Get<Text>("Text 8").enabled && Get<AudioSource>("tetet").isPlaying);
		Host.Run(8.4f);
		Assert.Empty(Host.LevelsAsked);
		Host.Run(0.1f);
		Assert.Equal(new[] { 1 }, Host.LevelsAsked);
	}
}
