/*
 * Tests the maze cutscene and the mlgeffect overlay on the main camera. The constructor adds
 * mlgeffect and ScreenOverlay disabled and MotionBlur enabled. The cutscene test times when each
 * is switched, and the swing test enables mlgeffect alone for 100 frames and watches the overlay
 * intensity.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class MazeTest : SceneTest
{
	public MazeTest()
	{
		Level();
		GameObject camera = GameObject.Find("Main Camera");
		camera.AddComponent<mlgeffect>().enabled = false;
		camera.AddComponent<ScreenOverlay>().enabled = false;
		camera.AddComponent<MotionBlur>();
	}

	[Fact]
	public void TheMazeCutsceneHidesTheControlsAndRunsTheOverlayForAWhile()
	{
		Make("frame", typeof(AudioSource), typeof(SpriteRenderer));
		Make("maze", typeof(AudioSource), typeof(Animator), typeof(SpriteRenderer)).GetComponent<Animator>().enabled = false;
		Make("weed", typeof(AudioSource));
		GameObject trigger = Make("maze trigger", typeof(mazescene), typeof(AudioSource), typeof(BoxCollider2D));
		Host.Frame();
		Host.Contact(trigger);
		Assert.False(Get<Text>("PointText").enabled || Get<Image>("Doges").enabled || Get<Image>("Jump").enabled || Get<jumpbutton>("Jump").enabled);
		// The contact hides the controls and points, zooms to size 4 and turns motion blur off;
		// maze animates by 1.52 s.
		Assert.Equal(4, Get<Camera>("Main Camera").orthographicSize);
		Assert.False(Get<MotionBlur>("Main Camera").enabled);
		Host.Run(1.52f);
		Assert.True(Get<Animator>("maze").enabled);
		// The overlay comes on between 7.46 and 7.54 s, and the controls and size 5 return by 9.09
		// s. Both effects and the weed sound are off by 14.09 s.
		Host.Run(5.94f);
		Assert.False(Get<mlgeffect>("Main Camera").enabled);
		Host.Run(0.08f);
		Assert.True(Get<mlgeffect>("Main Camera").enabled && Get<ScreenOverlay>("Main Camera").enabled);
		Host.Run(1.55f);
		Assert.True(Get<buttoncontrol>("Right").enabled && Get<jumpbutton>("Jump").enabled && Get<Text>("PointText").enabled);
		Assert.Equal(5, Get<Camera>("Main Camera").orthographicSize);
		Assert.False(Get<SpriteRenderer>("maze").enabled);
		Host.Run(5);
		Assert.False(Get<mlgeffect>("Main Camera").enabled || Get<ScreenOverlay>("Main Camera").enabled);
		Assert.False(Get<AudioSource>("weed").isPlaying);
	}

	[Fact]
	public void TheOverlaySwingsBetweenMinAndMax()
	{
		Get<mlgeffect>("Main Camera").enabled = true;
		ScreenOverlay overlay = Get<ScreenOverlay>("Main Camera");
		float low = overlay.intensity, high = overlay.intensity, last = overlay.intensity;
		for (int frame = 0; frame < 100; frame++) {
			Host.Frame();
			// Each frame may move the intensity by at most 0.21, and over 100 frames it must reach
			// about 2 at the top and about -2 at the bottom.
			Assert.InRange(System.Math.Abs(overlay.intensity - last), 0, 0.21f);
			last = overlay.intensity;
			low = System.Math.Min(low, last);
			high = System.Math.Max(high, last);
		}
		Assert.InRange(high, 1.9f, 2.11f);
		Assert.InRange(low, -2.11f, -1.9f);
		// It leaves the bottom again, even where the float steps end just below min.
		Assert.True(last > low);
	}
}
