/*
 * Drives the randystart danger. The constructor's contact hides the controls, and the Quickscope
 * image then appears about 2.5 s later. Each test then either snipes in time or lets the player be
 * knocked down.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DangerTest : SceneTest
{
	GameObject trigger;

	/// <summary>
	/// xUnit builds a new instance for each test, so every Fact begins from this state.
	/// </summary>
	public DangerTest()
	{
		Level();
		Make("randy", typeof(Animator), typeof(Rigidbody2D)).GetComponent<Rigidbody2D>().gravityScale = 0;
		Make("Quickscope 1", typeof(Image), typeof(AudioSource), typeof(quickscoperandy)).GetComponent<Image>().enabled = false;
		Make("+69", typeof(Text), typeof(FadeGui)).GetComponent<FadeGui>().enabled = false;
		trigger = Make("randystart", typeof(ortondanger), typeof(AudioSource), typeof(BoxCollider2D));
		Host.Frame();
		Host.Contact(trigger);
		Assert.False(Get<buttoncontrol>("Right").enabled || Get<Image>("Left").enabled || Get<Image>("Jump").enabled);
		// 2.48 s is 124 frames and 0.04 s is two more, so the image must appear between 2.48 and
		// 2.52 s after the contact.
		Host.Run(2.48f);
		Assert.False(Get<Image>("Quickscope 1").enabled);
		Host.Run(0.04f);
		Assert.True(Get<Image>("Quickscope 1").enabled);
	}

	[Fact]
	public void ASnipeInTimeSavesRandyAndGivesTheControlsBack()
	{
		Host.Run(1);
		Get<quickscoperandy>("Quickscope 1").dod();
		Assert.Equal(1, Get<Rigidbody2D>("randy").gravityScale);
		Assert.True(Get<Rigidbody2D>("randy").velocity.x > 0);
		Assert.Equal(70, Get<gameMaster>("GameMaster").points);
		// Randy must still be there 1.22 s after the snipe and be removed by 1.28 s.
		Host.Run(1.22f);
		Assert.NotNull(GameObject.Find("randy"));
		Host.Run(0.06f);
		Assert.Null(GameObject.Find("randy"));
		Assert.True(Get<buttoncontrol>("Right").enabled && Get<Image>("Left").enabled && Get<Image>("Jump").enabled);
		Host.Run(1);
		Assert.False(trigger.GetComponent<ortondanger>().rkod);
		Assert.Equal(0, Get<Rigidbody2D>("Spooky player").velocity.x);
	}

	[Fact]
	public void WithoutTheSnipeThePlayerIsKnockedDownEveryFrame()
	{
		Sprite rkood = new Sprite();
		trigger.GetComponent<ortondanger>().rkood = rkood;
		// 1.12 s after the image showed, it must be hidden again. By then the player has the rkood
		// sprite and a collider 0.6 high.
		Host.Run(1.12f);
		Assert.False(Get<Image>("Quickscope 1").enabled);
		Assert.Same(rkood, Get<SpriteRenderer>("Spooky player").sprite);
		Assert.Equal(0.6f, Get<BoxCollider2D>("Spooky player").size.y);
		float x = Get<Rigidbody2D>("Spooky player").velocity.x;
		Host.Frame();
		// The x velocity is already negative and keeps dropping frame after frame.
		Assert.True(Get<Rigidbody2D>("Spooky player").velocity.x < x && x < 0);
	}
}
