using StandIn;
using UnityEngine;
using Xunit;

public class DyingTest : SceneTest
{
	[Fact]
	public void AFallBringsHealthToZeroAndThePlayerDiesAndStops()
	{
		Level();
		GameObject fall = Make("fall", typeof(falllose), typeof(BoxCollider2D));
		Host.Frame();
		Get<buttoncontrol>("Right").done();

		Host.Contact(fall, GameObject.Find("Spooky player"));
		Player player = Get<Player>("Spooky player");
		Assert.Equal(0, player.curHealth);
		Host.Frame();
		Assert.True(player.dead);
		float x = Get<Rigidbody2D>("Spooky player").velocity.x;
		Host.Run(0.5f);
		Assert.Equal(x, Get<Rigidbody2D>("Spooky player").velocity.x);
	}

	[Fact]
	public void ALoomyDamageContactTakesFive()
	{
		Level();
		GameObject damage = Make("damage", typeof(loomydamage), typeof(BoxCollider2D));
		Host.Frame();
		Host.Contact(damage);
		Assert.Equal(0, Get<Player>("Spooky player").curHealth);
		Assert.True(Get<Player>("Spooky player").dead);
	}
}
