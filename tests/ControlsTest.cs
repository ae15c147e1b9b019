using StandIn;
using UnityEngine;
using Xunit;

public class ControlsTest : SceneTest
{
	[Fact]
	public void HoldingRightRampsTheSpeedAndPushesThePlayerJumpPushesUpOncePerPress()
	{
		Level();
		Rigidbody2D body = Get<Rigidbody2D>("Spooky player");
		buttoncontrol right = Get<buttoncontrol>("Right");

		right.done();
		Host.Run(1);
		Assert.InRange(right.spood, 0.95f, 1.05f);
		Assert.True(body.velocity.x > 0);

		right.undone();
		Host.Frame();
		float x = body.velocity.x;
		Host.Run(0.5f);
		Assert.Equal(0, right.spood);
		Assert.Equal(x, body.velocity.x);

		jumpbutton jump = Get<jumpbutton>("Jump");
		jump.done();
		Host.Run(0.5f);
		float y = body.velocity.y;
		Assert.True(y > 0);
		jump.undone();
		Host.Frame();
		Assert.Equal(y, body.velocity.y);
		jump.done();
		Host.Frame();
		Assert.True(body.velocity.y > y);
	}
}
