/*
 * Resumes play from the pause menu: it sets normal time, plays this object's sound, shows the
 * score text and the Left, Right and Jump controls, hides the pause menu images and clears the
 * pause object's ispaused flag.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class dt: MonoBehaviour
{
	public virtual void resume ()
	{
		var audioo = GetComponent<AudioSource> ();
		// A timeScale of 1 restarts physics, animation and WaitForSeconds timers that a zero
		// timeScale holds still.
		Time.timeScale = 1; //unfreezing
		audioo.Play ();
		GameObject.Find ("pausebg").GetComponent<Image> ().enabled = true;
		GameObject.Find ("PointText").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Left").GetComponent<buttoncontrol2> ().enabled = true;
		GameObject.Find ("Right").GetComponent<buttoncontrol> ().enabled = true;
		GameObject.Find ("Jump").GetComponent<jumpbutton> ().enabled = true;
		GameObject.Find ("Left").GetComponent<Image> ().enabled = true;
		GameObject.Find ("Right").GetComponent<Image> ().enabled = true;
		GameObject.Find ("Jump").GetComponent<Image> ().enabled = true;
		GameObject.Find ("pausebg").GetComponent<Image> ().enabled = false;
		GameObject.Find ("resume").GetComponent<Image> ().enabled = false;
		GameObject.Find ("3spooky5me").GetComponent<Image> ().enabled = false;
		GameObject.Find ("restart").GetComponent<Image> ().enabled = false;
		GameObject.Find ("pause").GetComponent<pausescript> ().ispaused = false;
	}
}
