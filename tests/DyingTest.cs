/*
 * Checks how the player loses health: a fall, loomy damage, a deadly touch, loomy hits, Snoop's
 * target and the countdown timer. Contacts are sent through Host.Contact. Player marks itself dead
 * in its own Update once curHealth is 0 or less, so some tests need a frame after the contact.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DyingTest : SceneTest
{
	[Fact]
	public void AFallBringsHealthToZeroAndThePlayerDiesAndStops()
	{
		Level();
		GameObject fall = Make("fall", typeof(falllose), typeof(BoxCollider2D));
		// The first frame starts the scripts. Right is then held, so the later check shows that a
		// dead player no longer moves.
		Host.Frame();
		Get<buttoncontrol>("Right").done();

		Host.Contact(fall, GameObject.Find("Spooky player"));
		Player player = Get<Player>("Spooky player");
		Assert.Equal(0, player.curHealth);
		// falllose only sets curHealth, so dead waits for Player's next Update.
		Host.Frame();
		Assert.True(player.dead);
		float x = Get<Rigidbody2D>("Spooky player").velocity.x;
		Host.Run(0.5f);
		// A dead Player returns from Update before adding force, so the velocity holds even though
		// Right is still held.
		Assert.Equal(x, Get<Rigidbody2D>("Spooky player").velocity.x);
	}

	[Fact]
	public void ALoomyDamageContactTakesFive()
	{
		Level();
		GameObject damage = Make("damage", typeof(loomydamage), typeof(BoxCollider2D));
		Host.Frame();
		// No frame runs between the contact and the asserts, so this contact must itself leave the
		// player dead.
		Host.Contact(damage);
		Assert.Equal(0, Get<Player>("Spooky player").curHealth);
		Assert.True(Get<Player>("Spooky player").dead);
	}

	[Fact]
	public void ADeadlyTouchKillsAndTurnsOffItsCollider()
	{
		Level();
		GameObject spikes = Make("spikes", typeof(dieiftouched), typeof(BoxCollider2D));
		Host.Frame();
		Host.Contact(spikes);
		Assert.True(Get<Player>("Spooky player").dead);
		Assert.False(spikes.GetComponent<BoxCollider2D>().enabled);
	}

	[Fact]
	public void EachLoomyContactTakesOneAndTheLastKills()
	{
		Level();
		Sprite dead = new Sprite();
		GameObject loomy = Make("loomynartyboss", typeof(loomyscript), typeof(EdgeCollider2D));
		loomy.GetComponent<loomyscript>().dead = dead;
		Host.Frame();
		Player player = Get<Player>("Spooky player");
		// Four hits take curHealth from 5 to 1, and the fifth kills.
		for (int hit = 1; hit <= 4; hit++)
			Host.Contact(loomy);
		Assert.Equal(1, player.curHealth);
		Assert.False(player.dead);
		Host.Contact(loomy);
		Assert.True(player.dead);
		Assert.Same(dead, Get<SpriteRenderer>("Spooky player").sprite);
		Assert.Equal(0.6f, Get<BoxCollider2D>("Spooky player").size.y);
		Assert.False(loomy.GetComponent<EdgeCollider2D>().enabled);
		// The collider is now switched off, so Host.Contact skips this sixth contact and health
		// stays 0.
		Host.Contact(loomy);
		Assert.Equal(0, player.curHealth);
	}

	[Fact]
	public void SnoopsTargetTakesOneAndStopsTheAttack()
	{
		Level();
		Make("Snoop", typeof(snoopboss)).GetComponent<snoopboss>().enabled = false;
		Get<snoopboss>("Snoop").attacking = true;
		GameObject target = Make("target", typeof(target1), typeof(BoxCollider2D));
		// No frame has run, but Host.Call only needs the object to be active and still in the
		// scene. The contact therefore reaches target1 and Player without either having started.
		Host.Contact(target);
		Assert.Equal(4, Get<Player>("Spooky player").curHealth);
		Assert.False(Get<snoopboss>("Snoop").attacking);
	}

	[Fact]
	public void TheTimerCountsDownAndKillsAtZero()
	{
		Level();
		Make("timer", typeof(Text), typeof(time));
		Make("Quickscope 1", typeof(Image));
		Host.Frame();
		// Run(22.1) is 1105 frames, and 29 less 22 whole seconds leaves 07.
		Assert.Equal(" 0 : 29", Get<Text>("timer").text);
		Host.Run(22.1f);
		Assert.Equal(" 0 : 07", Get<Text>("timer").text);
		Assert.False(Get<Player>("Spooky player").dead);
		// Seven more seconds bring the countdown to zero.
		Host.Run(7);
		Assert.True(Get<Player>("Spooky player").dead);
		Assert.False(Get<Text>("timer").enabled);
		Assert.False(Get<Image>("Quickscope 1").enabled);
	}

	[Fact]
	public void TheTimerHidesOnceThePlayerIsDead()
	{
		Level();
		Make("timer", typeof(Text), typeof(time));
		Make("Quickscope 1", typeof(Image));
		Host.Run(1);
		// Killing the player by other means hides the timer but leaves the Quickscope image on.
		Get<Player>("Spooky player").Die();
		Host.Frame();
		Assert.False(Get<Text>("timer").enabled);
		Assert.True(Get<Image>("Quickscope 1").enabled);
	}
}
