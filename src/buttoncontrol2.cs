/*
 * Same ramp as buttoncontrol: spood rises by spoodincrease per second while holding, capped at
 * maxspood.
 */
using UnityEngine;

public class buttoncontrol2 : MonoBehaviour
{
	public virtual void Update ()
	{
		if (holding) {
			spood += spoodincrease * Time.deltaTime;
		}

		if (spood <= maxspood) {
			
		} else {
			spood = maxspood;
		}

		// Reset runs every frame that holding is false.
		if (!holding) {
			spood = 0;

		}
	}

	public virtual void done ()
	{
		holding = true;
	}
	
	public virtual void undone ()
	{
		holding = false;
		
	}
	public bool holding;
	public float spood;
	public float spoodincrease = 1;
	public float maxspood = 10;
}
