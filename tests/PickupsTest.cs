/*
 * Checks the pickups, the level 4 chase and the snipe prompts by touching trigger objects through
 * the host and calling snipe handlers directly. Objects are made under the names the scripts look
 * up, and one frame runs before contacts and elapsed time drive each step. The snipe test shares
 * one points counter and one fading label across two snipes, so the later checks build on the
 * earlier ones.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PickupsTest : SceneTest
{
	[Fact]
	public void PickupsSetTheirFlagPlayAndVanishOnce()
	{
		GameObject rpg = Make("rpg", typeof(rpgtaken), typeof(AudioSource), typeof(BoxCollider2D), typeof(SpriteRenderer));
		GameObject bullet = Make("bullet", typeof(rpgbullet), typeof(AudioSource), typeof(BoxCollider2D), typeof(SpriteRenderer));
		GameObject weed = Make("weed", typeof(imgonnatakethisweed), typeof(AudioSource), typeof(BoxCollider2D));
		foreach (GameObject pickup in new[] { rpg, bullet, weed }) {
			// Each pickup is touched twice. A single sound and a disabled collider show that the
			// second touch does nothing more.
			Host.Contact(pickup);
			Host.Contact(pickup);
			Assert.Equal(1, pickup.GetComponent<AudioSource>().playCount);
			Assert.False(pickup.GetComponent<BoxCollider2D>().enabled);
		}
		Assert.True(rpg.GetComponent<rpgtaken>().si && bullet.GetComponent<rpgbullet>().rpgtaken);
		Assert.False(rpg.GetComponent<SpriteRenderer>().enabled || bullet.GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void SanicRunsOffTheSongWaitsAndTheReachSignGoes()
	{
		Make("sanic");
		GameObject generator = Make("sanic generator", typeof(sanicscript), typeof(AudioSource), typeof(BoxCollider2D));
		// At this speed, one second of running is expected to leave the chaser at x = -25.
		generator.GetComponent<sanicscript>().sanicspeed = 0.5f;
		AudioSource song = Make("song", typeof(delaysong), typeof(AudioSource)).GetComponent<AudioSource>();
		Make("reach");
		Make("level 4", typeof(lvl4start));
		Host.Frame();
		Host.Contact(generator);
		Host.Run(1);
		Assert.Equal(-25, GameObject.Find("sanic").transform.position.x, 3);
		// By about 3.1 s the sign and the level 4 object are gone. The chaser and its generator
		// are gone by 5.1 s, and the song only plays again by 10.1 s.
		Host.Run(2.1f);
		Assert.Null(GameObject.Find("reach"));
		Assert.Null(GameObject.Find("level 4"));
		Host.Run(2);
		Assert.Null(GameObject.Find("sanic"));
		Assert.Null(GameObject.Find("sanic generator"));
		Assert.False(song.isPlaying);
		Host.Run(5);
		Assert.True(song.isPlaying);
	}

	[Fact]
	public void PromptsShowAndEachSnipeScoresPushesAndRemovesItsLoomy()
	{
		Level();
		Make("+69", typeof(Text), typeof(FadeGui)).GetComponent<FadeGui>().enabled = false;
		Get<Text>("+69").enabled = false;
		Make("Quickscope", typeof(Image)).GetComponent<Image>().enabled = false;
		Make("Quickscope 1", typeof(Image)).GetComponent<Image>().enabled = false;
		Make("loomynarty", typeof(Animator), typeof(Rigidbody2D));
		// Gravity starts at 0 here, so the later check for 2 shows that the second prompt set it.
		Make("loomynarty 1", typeof(Animator), typeof(Rigidbody2D)).GetComponent<Rigidbody2D>().gravityScale = 0;
		GameObject appear = Make("appear", typeof(quickappear), typeof(BoxCollider2D));
		GameObject appear2 = Make("appear 2", typeof(quickappear2), typeof(BoxCollider2D));
		Host.Frame();
		Host.Contact(appear);
		Host.Contact(appear2);
		Host.Frame();
		Assert.True(Get<Image>("Quickscope").enabled && Get<Image>("Quickscope 1").enabled);
		Assert.Equal(2, Get<Rigidbody2D>("loomynarty 1").gravityScale);
		Assert.Null(GameObject.Find("appear"));
		Assert.Null(GameObject.Find("appear 2"));

		Rigidbody2D loomy = Get<Rigidbody2D>("loomynarty");
		GameObject.Find("Quickscope").AddComponent<AudioSource>();
		GameObject.Find("Quickscope").AddComponent<cv>().dod();
		// The point totals after the two snipes are 70 and then 139, a step of 69 each.
		Assert.Equal(70, Get<gameMaster>("GameMaster").points);
		Assert.True(Get<FadeGui>("+69").enabled);
		Assert.True(loomy.velocity.x > 0 && loomy.velocity.y > 0 && loomy.angularVelocity > 0);
		Assert.False(Get<Image>("Quickscope").enabled);
		Host.Frame();
		Assert.True(Get<Text>("+69").enabled);
		// One frame into the fade, the label's alpha sits just under 1. By 1.2 s it reaches 0, and
		// the sniped body is removed between 1.2 s and 1.28 s.
		Assert.InRange(Get<Text>("+69").color.a, 0.9f, 0.99f);
		Host.Run(1.2f);
		Assert.Equal(0, Get<Text>("+69").color.a);
		Assert.NotNull(GameObject.Find("loomynarty"));
		Host.Run(0.08f);
		Assert.Null(GameObject.Find("loomynarty"));

		GameObject.Find("Quickscope 1").AddComponent<AudioSource>();
		GameObject.Find("Quickscope 1").AddComponent<quickscope2>().dod();
		Assert.Equal(139, Get<gameMaster>("GameMaster").points);
		Assert.True(Get<Rigidbody2D>("loomynarty 1").velocity.x > 0);
		Host.Frame();
		Assert.InRange(Get<Text>("+69").color.a, 0.9f, 0.99f);
		Host.Run(1.3f);
		Assert.Null(GameObject.Find("loomynarty 1"));
	}
}
