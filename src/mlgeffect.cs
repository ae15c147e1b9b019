/*
 * Swings the ScreenOverlay intensity on Main Camera back and forth between min and max. It steps
 * by mlgincrease each frame and flips increase at either bound.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class mlgeffect : MonoBehaviour {

public float mlgincrease;
public int max;
public int min;
public bool increase;

   public mlgeffect() {
        mlgincrease = 0.1f;
        max = 2;
        min = -2;
        increase = true;
    }

void Update()
{
ScreenOverlay overlay = GameObject.Find("Main Camera").GetComponent<ScreenOverlay>();

// Steps are per frame and not time-scaled, so with the defaults one pass from -2 to 2 takes about
// 40 frames.
if(overlay.intensity <= max && increase == true)
		{
		overlay.intensity += mlgincrease;
		}
		if(overlay.intensity >= max && increase == false && overlay.intensity > min)
		{
		overlay.intensity -= mlgincrease;
		}
		if(overlay.intensity <= max && increase == false && overlay.intensity > min)
		{
		overlay.intensity -= mlgincrease;
		}
		if(overlay.intensity <= min)
		{
		increase = true;
		}
		if(overlay.intensity >= max)
		{
		increase = false;
		}
}
}
