/*
 * Runs a level scene through the host and checks what the scripts do. The first test holds and
 * releases Right, Jump and Left, and reads the player's velocity after each. The second checks the
 * saved points text, and where the camera and the scene's followers end up after one frame.
 */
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

		// Host.Run(1) is 50 frames of 0.02 s, and the range lets spood land near 1 rather than
		// exactly on it.
		right.done();
		Host.Run(1);
		Assert.InRange(right.spood, 0.95f, 1.05f);
		Assert.True(body.velocity.x > 0);

		right.undone();
		Host.Frame();
		float x = body.velocity.x;
		Host.Run(0.5f);
		Assert.Equal(0, right.spood);
		// The stub Rigidbody2D only adds forces to its velocity, with no drag or gravity. Once
		// spood is 0, Player adds no force, so the x velocity holds.
		Assert.Equal(x, body.velocity.x);

		jumpbutton jump = Get<jumpbutton>("Jump");
		jump.done();
		Host.Run(0.5f);
		float y = body.velocity.y;
		Assert.True(y > 0);
		jump.undone();
		Host.Frame();
		// jumpbutton pushes only on the frame where holding turns on. A release therefore leaves y
		// untouched, and a new press pushes again.
		Assert.Equal(y, body.velocity.y);
		jump.done();
		Host.Frame();
		Assert.True(body.velocity.y > y);

		Get<buttoncontrol2>("Left").done();
		Host.Run(12);
		// After twelve seconds of holding Left, its spood is 10. That outweighs Right's 0 and
		// turns the velocity negative.
		Assert.Equal(10, Get<buttoncontrol2>("Left").spood);
		Assert.True(body.velocity.x < 0);
	}

	[Fact]
	public void TheCameraAndTheFollowersTrackThePlayerAndPointsCarryOver()
	{
		Level();
		Host.Frame();
		Assert.Equal("Swag points: 1", Get<UnityEngine.UI.Text>("PointText").text);

		Host.Reset();
		// Saved before Level, so the scene built there reads 42.
		PlayerPrefs.SetInt("swagpoints", 42);
		Level();
		GameObject.Find("Main Camera").transform.position = new Vector3(0, 0, -10);
		GameObject.Find("Spooky player").transform.position = new Vector3(12, 2, 0);
		Make("follower", typeof(sa2f)).transform.position = new Vector3(0, 3, 7);
		Make("head", typeof(loomyhead));
		Make("marker", typeof(hitmarkerasplace));
		Make("loomy", typeof(loomymovetome)).GetComponent<loomymovetome>().loomyspeed = 0.5f;
		Make("start", typeof(lvl2start));
		// The camera is at (12, 2) with orthographic size 5, so one pixel is 2·5/480 = 1/48 unit.
		// The touch is (240, 120) pixels off the centre of the 800×480 screen, which is (5, 2.5)
		// units, giving the marker's (17, 4.5).
		Host.Touches.Add(new Touch { position = new Vector2(640, 360) });
		Host.Frame();
		Assert.Equal("Swag points: 42", Get<UnityEngine.UI.Text>("PointText").text);
		Assert.Equal(new Vector3(12, 2, -10), GameObject.Find("Main Camera").transform.position);
		Assert.Equal(new Vector3(12, 3, 7), GameObject.Find("follower").transform.position);
		Assert.Equal(new Vector3(12, 3, 0), GameObject.Find("head").transform.position);
		Assert.Equal(new Vector3(17, 4.5f, 0), GameObject.Find("marker").transform.position);
		Assert.Equal(-0.5f, GameObject.Find("loomy").transform.position.x);
		Time.timeScale = 0.5f;
		Host.Frame();
		// Halving timeScale halves deltaTime, so loomy's step shrinks from 0.5 to 0.25.
		Assert.Equal(-0.75f, GameObject.Find("loomy").transform.position.x);
		Host.Touches.Clear();
		Host.Frame();
		// With no touch left, the marker stays where the last touch put it.
		Assert.Equal(new Vector3(17, 4.5f, 0), GameObject.Find("marker").transform.position);
	}
}
