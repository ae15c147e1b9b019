using System;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh scene of the stand-in host and makes the objects its scripts look
/// up by name.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected SceneTest() => Host.Reset();

	/// <summary>
	/// The host writes out and goes on past a script's exception; a test fails on it.
	/// </summary>
	public void Dispose() => Assert.Empty(Host.Errors);

	protected static GameObject Make(string name, params Type[] components) => Program.Make(name, components);

	protected static T Get<T>(string name) => Program.Get<T>(name);

	/// <summary>
	/// The objects every level has: the player, the three controls, the camera and the points.
	/// </summary>
	protected static void Level()
	{
		Make("Spooky player", typeof(Player), typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(SpriteRenderer), typeof(Animator), typeof(FadeOut));
		Get<FadeOut>("Spooky player").enabled = false;
		Make("Left", typeof(buttoncontrol2), typeof(Image));
		Make("Right", typeof(buttoncontrol), typeof(Image));
		Make("Jump", typeof(jumpbutton), typeof(Image));
		Make("Main Camera", typeof(Camera), typeof(CameraFollow), typeof(AudioSource), typeof(Animator));
		Make("PointText", typeof(Text));
		Make("GameMaster", typeof(gameMaster)).GetComponent<gameMaster>().pointsText = Get<Text>("PointText");
		Make("Doges", typeof(Image));
	}
}
