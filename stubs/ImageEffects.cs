// Stand-in for Unity's Standard Assets image effects (UnityStandardAssets.ImageEffects):
// ScreenOverlay and MotionBlur keep their settings; nothing is rendered.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class ScreenOverlay : Behaviour
	{
		public float intensity = 1;
	}

	public class MotionBlur : Behaviour
	{
	}
}
