/*
 * Exercises the endless loomy mode on one shared scene that the constructor builds with the
 * bosses, bars, colliders and scopes switched off. Each test then drives the scene with Host
 * frames, timed runs and contacts, and checks which parts switch on and when. The intro test
 * follows the trigger contact until the boss, controls and counter come on. The kill test counts
 * snipes through revivals, slow motion, the twin's arrival and speed changes. The last test
 * revives the twin and ends the run on the totals screen, while PlayerPrefs keeps the high score
 * between steps.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndlessLoomyTest : SceneTest
{
	public EndlessLoomyTest()
	{
		Level();
		Make("Hitmarker");
		// The counter text starts enabled here, so the intro test can see the contact turn it off
		// and the end of the intro turn it back on.
		Make("loomiesloomied", typeof(Text), typeof(loomiesrekt));
		// Both bosses start disabled, so nothing attacks until the intro or a test enables them.
		Make("loomynartyboss", typeof(loomyboss), typeof(AudioSource), typeof(Rigidbody2D)).GetComponent<loomyboss>().enabled = false;
		Make("loomynartyboss1", typeof(loomybossmode), typeof(AudioSource), typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(EdgeCollider2D)).GetComponent<loomybossmode>().enabled = false;
		Get<SpriteRenderer>("loomynartyboss1").enabled = false;
		Make("protect", typeof(protectmode));
		foreach (string name in new[] { "healthbar", "healthbar2", "totalrekt", "highscore" })
			Make(name, typeof(Image), typeof(Text)).GetComponent<Image>().enabled = false;
		foreach (string name in new[] { "Line", "collider", "collider1" })
			Make(name, typeof(BoxCollider2D)).GetComponent<BoxCollider2D>().enabled = false;
		Make("Quickscopeboss", typeof(Image), typeof(AudioSource), typeof(quickscopeloomymode)).GetComponent<Image>().enabled = false;
		Make("Quickscopeboss1", typeof(Image), typeof(AudioSource), typeof(quickscopeloomymode2)).GetComponent<Image>().enabled = false;
		Make("+420", typeof(Text), typeof(FadeGui)).GetComponent<FadeGui>().enabled = false;
		Make("REKTT", typeof(SpriteRenderer), typeof(Animator));
	}

	[Fact]
	public void TheIntroEndsWithTheBossTheControlsAndTheCounterOn()
	{
		GameObject trigger = Make("loomyscenestart", typeof(loomyscenemode), typeof(AudioSource), typeof(BoxCollider2D));
		GameObject glasses = Make("dealwithit", typeof(glastopmod));
		glasses.transform.position = new Vector3(119.2f, 10, 0);
		// A frame runs before the contact, so the trigger's components have had an update before
		// Host.Contact touches it.
		Host.Frame();
		Host.Contact(trigger);
		Assert.False(Get<Text>("loomiesloomied").enabled || Get<buttoncontrol>("Right").enabled || Get<CameraFollow>("Main Camera").enabled);
		Assert.Null(GameObject.Find("Hitmarker"));
		Host.Run(6);
		// Six seconds after the contact, the glasses placed at y 10 have come down to y 2.
		Assert.Equal(2, glasses.transform.position.y);
		// At 6 + 6.48 = 12.48 s after the contact the boss is still off, and by 12.52 s it and the
		// rest of the fight are on, so the switch falls inside that 0.04 s.
		Host.Run(6.48f);
		Assert.False(Get<loomyboss>("loomynartyboss").enabled);
		Host.Run(0.04f);
		Assert.Null(GameObject.Find("dealwithit"));
		Assert.True(Get<loomyboss>("loomynartyboss").enabled && Get<buttoncontrol>("Right").enabled && Get<Image>("Quickscopeboss").enabled);
		Assert.True(Get<Player>("Spooky player").loomyboss && Get<protectmode>("protect").healthbar && Get<Text>("loomiesloomied").enabled);
		Assert.True(Get<BoxCollider2D>("Line").enabled && Get<BoxCollider2D>("collider").enabled && Get<CameraFollow>("Main Camera").enabled);
	}

	[Fact]
	public void GlassesThatNeverStopAreDroppedWithTheirSprite()
	{
		GameObject trigger = Make("loomyscenestart", typeof(loomyscenemode), typeof(AudioSource), typeof(BoxCollider2D));
		// These glasses have no glastopmod, yet by 12.6 s the intro has still removed them and
		// started the boss.
		Make("dealwithit");
		Host.Frame();
		Host.Contact(trigger);
		Host.Run(12.6f);
		Assert.Null(GameObject.Find("dealwithit"));
		Assert.True(Get<loomyboss>("loomynartyboss").enabled);
	}

	[Fact]
	public void KillsCountReviveTheBossAndTheSecondBringsTheTwin()
	{
		PlayerPrefs.SetInt("highscoreloomy", 1);
		loomyboss boss = Get<loomyboss>("loomynartyboss");
		boss.enabled = true;
		boss.health = 2;
		Get<protectmode>("protect").healthbar = true;
		Get<BoxCollider2D>("collider").enabled = true;
		Host.Frame();
		// With health 2 the bar is 0.2 wide on the first frame, a tenth of the health; the twin's
		// 70 later gives 7.
		Assert.Equal(0.2f, GameObject.Find("healthbar").transform.localScale.x, 3);
		quickscopeloomymode scope = Get<quickscopeloomymode>("Quickscopeboss");
		scope.dod();
		Host.Frame();
		// After one snipe and one frame, the boss collider is off.
		Assert.False(Get<BoxCollider2D>("collider").enabled);
		scope.dod();
		// The second snipe kills. The count becomes 1, but the saved high score was already 1 and
		// does not rise, and time drops to 0.3.
		Assert.Equal(1, Get<loomiesrekt>("loomiesloomied").lo);
		Assert.Equal(1, PlayerPrefs.GetInt("highscoreloomy", 0));
		Assert.Equal(0.3f, Time.timeScale);
		Host.Frame();
		Assert.False(Get<Image>("healthbar").enabled);
		Host.Run(3.4f);
		// The 3.4 s runs bring the time scale back to 1, and three more seconds revive the boss at
		// 70 health at (144, -0.9).
		Assert.Equal(1, Time.timeScale);
		Host.Run(3);
		Assert.Equal(70, boss.health);
		Assert.Equal(new Vector3(144, -0.9f, 0), boss.transform.position);
		Assert.True(boss.enabled && Get<BoxCollider2D>("collider").enabled && Get<Image>("Quickscopeboss").enabled);
		Host.Frame();
		Assert.Equal(" loominarties rekt : 1", Get<Text>("loomiesloomied").text);

		// On the second kill the count of 2 passes the saved 1, so the high score is raised
		// straight away.
		boss.health = 1;
		scope.dod();
		Assert.Equal(2, PlayerPrefs.GetInt("highscoreloomy", 0));
		Host.Frame();
		// This kill removes the Line object and shows the twin's bar, but the twin itself waits.
		Assert.Null(GameObject.Find("Line"));
		Assert.True(Get<Image>("healthbar2").enabled);
		Assert.False(Get<loomybossmode>("loomynartyboss1").enabled);
		// The kill's slow motion stretches the twin's 2 s wait.
		Host.Run(4.3f);
		Assert.False(Get<loomybossmode>("loomynartyboss1").enabled);
		// The twin comes on somewhere between 4.3 and 4.4 s after the second kill, together with
		// its sprite and scope.
		Host.Run(0.1f);
		loomybossmode twin = Get<loomybossmode>("loomynartyboss1");
		Assert.True(twin.enabled && Get<SpriteRenderer>("loomynartyboss1").enabled && Get<Image>("Quickscopeboss1").enabled);
		// A large speed makes a single frame enough to show the twin moving right.
		twin.loomyspeed = 0.1f;
		float x = twin.transform.position.x;
		Host.Frame();
		Assert.True(twin.transform.position.x > x);

		// At 7 kills a frame sets the twin's speed to 0.03, and at 12 kills the boss's speed is
		// 0.035; both values replace the 0.1 set above.
		Get<loomiesrekt>("loomiesloomied").lo = 7;
		Host.Frame();
		Assert.Equal(0.03f, twin.loomyspeed);
		Get<loomiesrekt>("loomiesloomied").lo = 12;
		Host.Frame();
		Assert.Equal(0.035f, boss.loomyspeed);
	}

	[Fact]
	public void TheTwinRevivesElsewhereAndThePlayersDeathShowsTheTotals()
	{
		// The saved best of 9 is above the single kill, so it stays 9 through the kill and the
		// death screen.
		PlayerPrefs.SetInt("highscoreloomy", 9);
		loomybossmode twin = Get<loomybossmode>("loomynartyboss1");
		twin.enabled = true;
		twin.health = 1;
		Get<protectmode>("protect").healthbar2 = true;
		Host.Frame();
		// The twin's collider starts off and is back on only after the revive.
		Assert.False(Get<BoxCollider2D>("collider1").enabled);
		Get<quickscopeloomymode2>("Quickscopeboss1").dod();
		Assert.Equal(1, Get<loomiesrekt>("loomiesloomied").lo);
		Assert.Equal(9, PlayerPrefs.GetInt("highscoreloomy", 0));
		// 6.5 s after the kill the twin returns at 70 health at x 90.22, not at the boss's x 144,
		// and its bar is 70 / 10 = 7 wide.
		Host.Run(6.5f);
		Assert.Equal(70, twin.health);
		Assert.Equal(new Vector3(90.22f, -0.9f, 0), twin.transform.position);
		Assert.True(Get<BoxCollider2D>("collider1").enabled);
		Assert.Equal(7, GameObject.Find("healthbar2").transform.localScale.x, 3);

		Get<Image>("Quickscopeboss").enabled = true;
		// Zero player health ends the run on the next frame: both scopes hide, and the totals and
		// best are written and shown.
		Get<Player>("Spooky player").curHealth = 0;
		Host.Frame();
		Assert.False(Get<Image>("Quickscopeboss").enabled || Get<Image>("Quickscopeboss1").enabled);
		Assert.Equal(" total loominarties rekt : 1", Get<Text>("totalrekt").text);
		Assert.Equal(" highest score : 9", Get<Text>("highscore").text);
		Assert.True(Get<Text>("totalrekt").enabled && Get<Text>("highscore").enabled);
	}
}
