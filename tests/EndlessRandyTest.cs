/*
 * Follows one run of the endless randy mode. Join messages appear first, and each rerko contact
 * moves randy and the scope. Snipes stop the lunge, count and raise the high score, and a catch of
 * the player ends the run. The constructor points randy's target at the player and puts randy at x
 * 20.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndlessRandyTest : SceneTest
{
	randymode randy;

	public EndlessRandyTest()
	{
		Level();
		foreach (string name in new[] { "orton joined", "getreadyfor", "uwotm9", "rkoavoided", "totalrkoavoided", "highscore" })
			Make(name, typeof(Text)).GetComponent<Text>().enabled = false;
		Make("Quickscope 1", typeof(Image), typeof(AudioSource), typeof(scopemoderandy)).GetComponent<Image>().enabled = false;
		Make("+69", typeof(Text), typeof(FadeGui)).GetComponent<FadeGui>().enabled = false;
		randy = Make("randy", typeof(randymode), typeof(AudioSource), typeof(SpriteRenderer), typeof(Rigidbody2D)).GetComponent<randymode>();
		randy.target = GameObject.Find("Spooky player").transform;
		randy.transform.position = new Vector3(20, 0, 0);
	}

	[Fact]
	public void RandyLungesFromSpotToSpotEachSnipeCountsAndCatchingThePlayerEndsTheRun()
	{
		PlayerPrefs.SetInt("highscorerandy", 2);
		GameObject rerko = Make("rerko", typeof(rerkomode), typeof(BoxCollider2D));
		Host.Frame();
		Assert.True(Get<Text>("orton joined").enabled);
		// The messages come in order: the join text on the first frame, uwotm9 by about 3 s, and
		// the avoided counter with randy lunging by 5 s while he is still at x 20.
		Host.Run(3.02f);
		Assert.True(Get<Text>("uwotm9").enabled);
		Host.Run(2);
		Assert.True(Get<Text>("rkoavoided").enabled && randy.rkoing);
		Assert.Equal(new Vector3(20, 0, 0), randy.transform.position);

		Host.Contact(rerko);
		Host.Run(0.1f);
		// After a contact randy stands at (11, 5.4) and the scope sits at (-80, 42.72).
		Assert.Equal(new Vector3(11, 5.4f, 0), randy.transform.position);
		Assert.Equal(new Vector2(-80, 42.72f), Get<Image>("Quickscope 1").rectTransform.anchoredPosition);
		// Setting the count to 12 and touching again brings it back as 1, with speed 0.02.
		randy.rkonum = 12;
		Host.Contact(rerko);
		Host.Run(0.1f);
		Assert.Equal(1, randy.rkonum);
		Assert.Equal(0.02f, randy.speed);

		scopemoderandy scope = Get<scopemoderandy>("Quickscope 1");
		// Each snipe stops the lunge and adds points, 70 after the first.
		scope.dod();
		Assert.False(randy.rkoing);
		Assert.Equal(70, Get<gameMaster>("GameMaster").points);
		Host.Frame();
		Assert.Equal(" RKOs avoided : 1", Get<Text>("rkoavoided").text);
		// The saved best of 2 holds until the third snipe pushes the count past it.
		Assert.Equal(" highest score : 2", Get<Text>("highscore").text);
		scope.dod();
		Host.Frame();
		scope.dod();
		Host.Frame();
		Assert.Equal(" highest score : 3", Get<Text>("highscore").text);

		// A fast lunge reaches the player. At 0.5 s the player's collider is 0.6 tall but he is
		// alive, and by 1.5 s he is dead and only the totals are shown.
		randy.speed = 1;
		randy.rkoing = true;
		Host.Run(0.5f);
		Assert.Equal(0.6f, Get<BoxCollider2D>("Spooky player").size.y);
		Assert.False(Get<Player>("Spooky player").dead);
		Host.Run(1);
		Assert.True(Get<Player>("Spooky player").dead);
		Assert.False(Get<Text>("rkoavoided").enabled);
		Assert.True(Get<Text>("totalrkoavoided").enabled && Get<Text>("highscore").enabled);
		Assert.Equal(" total RKOs avoided : 3", Get<Text>("totalrkoavoided").text);
		// The knockdown's score screen runs once, not again on each later frame.
		Get<Text>("rkoavoided").enabled = true;
		Host.Frame();
		Assert.True(Get<Text>("rkoavoided").enabled);
	}
}
