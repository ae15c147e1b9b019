/*
 * Tests the story loomy boss in two steps. The cutscene moves the camera, drops the glasses and
 * starts the fight. Then a fight of three snipes ends in a kill that clears the level, saves Lev,
 * Mod and the points, and asks for scene 4. The constructor leaves the boss, bar, Line collider,
 * scope and texts off, and sets the boss speed to 0.1.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoomyBossTest : SceneTest
{
	public LoomyBossTest()
	{
		Level();
		Make("Hitmarker");
		Make("loomynartyboss", typeof(loomyboss), typeof(AudioSource), typeof(Rigidbody2D)).GetComponent<loomyboss>().enabled = false;
		Get<loomyboss>("loomynartyboss").loomyspeed = 0.1f;
		Make("protect", typeof(protect));
		Make("healthbar", typeof(Image)).GetComponent<Image>().enabled = false;
		Make("collider", typeof(BoxCollider2D));
		Make("Line", typeof(BoxCollider2D)).GetComponent<BoxCollider2D>().enabled = false;
		Make("Quickscopeboss", typeof(Image), typeof(AudioSource), typeof(cs)).GetComponent<Image>().enabled = false;
		foreach (string name in new[] { "Text", "Text 1" })
			Make(name, typeof(Text)).GetComponent<Text>().enabled = false;
		Make("+420", typeof(Text), typeof(FadeGui)).GetComponent<FadeGui>().enabled = false;
		Make("REKTT", typeof(SpriteRenderer), typeof(Animator));
		Make("loomynarty");
		Make("randy", typeof(Animator));
		Make("cleared", typeof(lvl2cleared), typeof(AudioSource)).GetComponent<lvl2cleared>().enabled = false;
		GameObject.Find("cleared").transform.position = new Vector3(30, 0, 0);
	}

	[Fact]
	public void TheCutsceneFramesItsShotsDropsTheGlassesAndStartsTheFight()
	{
		foreach (string name in new[] { "hitto", "loomyaudio" })
			Make(name, typeof(AudioSource));
		GameObject trigger = Make("loomyscenestart", typeof(loomyscene), typeof(BoxCollider2D));
		GameObject glasses = Make("dealwithit", typeof(glastop));
		glasses.transform.position = new Vector3(119.2f, 10, 0);
		Host.Frame();
		Host.Contact(trigger);
		Transform camera = GameObject.Find("Main Camera").transform;
		Assert.False(GameObject.Find("Hitmarker") != null || Get<CameraFollow>("Main Camera").enabled || Get<buttoncontrol>("Right").enabled || Get<jumpbutton>("Jump").enabled);
		// One frame after the contact the camera is at x 136, and by 1.5 s it reaches 119.2 at
		// size 3.
		Host.Frame();
		Assert.Equal(136, camera.position.x);
		Host.Run(1.5f);
		Assert.Equal(119.2f, camera.position.x);
		Assert.Equal(3, Get<Camera>("Main Camera").orthographicSize);
		// The glasses hold at y 10 up to 4.94 s, are at y 2 by 5.94 s and are gone by 9.04 s.
		Host.Run(3.44f);
		Assert.Equal(10, glasses.transform.position.y);
		Host.Run(1);
		Assert.Equal(2, glasses.transform.position.y);
		Host.Run(3.1f);
		Assert.Null(GameObject.Find("dealwithit"));
		// The fight starts between 12.46 and 12.5 s after the contact.
		Host.Run(3.42f);
		Assert.False(Get<loomyboss>("loomynartyboss").enabled);
		Host.Run(0.04f);
		Assert.True(Get<loomyboss>("loomynartyboss").enabled && Get<buttoncontrol>("Right").enabled && Get<jumpbutton>("Jump").enabled);
		Assert.True(Get<CameraFollow>("Main Camera").enabled && Get<Image>("Quickscopeboss").enabled && Get<Text>("Text").enabled);
		Assert.True(Get<Player>("Spooky player").loomyboss && Get<protect>("protect").healthbar && Get<BoxCollider2D>("Line").enabled);
	}

	[Fact]
	public void EachSnipeTakesOneAndTheKillClearsTheLevel()
	{
		Application.loadedLevel = 3;
		PlayerPrefs.SetInt("Mod", 2);
		Get<loomyboss>("loomynartyboss").enabled = true;
		Get<loomyboss>("loomynartyboss").health = 3;
		Get<protect>("protect").healthbar = true;
		// After one second at speed 0.1 the boss is at x -5, and health 3 gives a bar 0.3 wide.
		Host.Run(1);
		Assert.Equal(-5, GameObject.Find("loomynartyboss").transform.position.x, 3);
		Assert.Equal(0.3f, GameObject.Find("healthbar").transform.localScale.x, 3);
		cs scope = Get<cs>("Quickscopeboss");
		// Two snipes leave health 1, a bar 0.1 wide and 841 points.
		scope.dod();
		scope.dod();
		Assert.Equal(841, Get<gameMaster>("GameMaster").points);
		Host.Frame();
		Assert.False(Get<BoxCollider2D>("collider").enabled);
		Assert.Equal(0.1f, GameObject.Find("healthbar").transform.localScale.x, 3);
		// The +420 text is set half faded, so the test can see the kill restore full alpha.
		Get<Text>("+420").color = new Color(1, 1, 1, 0.5f);
		// The kill slows time to 0.3 and shows REKTT, and the next frame removes protect.
		scope.dod();
		Assert.Equal(1, Get<Text>("+420").color.a);
		Assert.Equal(0.3f, Time.timeScale);
		Assert.True(Get<SpriteRenderer>("REKTT").enabled);
		Host.Frame();
		Assert.Null(GameObject.Find("protect"));
		float x = GameObject.Find("loomynartyboss").transform.position.x;
		// The boss does not move during the slow-motion wait. By 3.4 s time is back to 1 and
		// loomynarty is gone, and by 6.5 s the boss is gone too and cleared is enabled.
		Host.Run(3.4f);
		Assert.Equal(x, GameObject.Find("loomynartyboss").transform.position.x);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("loomynarty"));
		Host.Run(3.1f);
		Assert.Null(GameObject.Find("loomynartyboss"));
		Assert.True(Get<lvl2cleared>("cleared").enabled);
		Host.Run(2.1f);
		Assert.False(Get<buttoncontrol>("Right").enabled || Get<Image>("Jump").enabled);
		// Later Lev is 2, Mod stays 2, and the saved points are 1261, which is 420 above the 841
		// before the kill.
		Host.Run(7);
		Assert.Equal(2, PlayerPrefs.GetInt("Lev", 0));
		Assert.Equal(2, PlayerPrefs.GetInt("Mod", 0));
		Assert.Equal(1261, PlayerPrefs.GetInt("swagpoints", 0));
		Host.Run(5);
		Assert.Equal(0, GameObject.Find("cleared").transform.position.x);
		Assert.Equal(new[] { 4 }, Host.LevelsAsked);
	}
}
