/*
 * Switches the menu from its play choice to level selection when play is called, typically from a
 * UI button. It plays this object's sound and then shows the ten buttons named "1" to "10" and
 * "back". It hides "story", "endless" and "backfromplay". Each entry toggles both the Image and
 * the Button, so a control is visible and clickable together or neither. Every named object must
 * exist in the scene, because each lookup is followed straight away by GetComponent.
 */
using UnityEngine;
using UnityEngine.UI;

public class playscript : MonoBehaviour {

	
	public virtual void play(){
		AudioSource audioo = GetComponent<AudioSource> ();
		audioo.Play ();


		GameObject.Find ("1").GetComponent<Image> ().enabled = true;
		GameObject.Find ("1").GetComponent<Button> ().enabled = true;
		GameObject.Find ("2").GetComponent<Image> ().enabled = true;
		GameObject.Find ("2").GetComponent<Button> ().enabled = true;
		GameObject.Find ("3").GetComponent<Image> ().enabled = true;
		GameObject.Find ("3").GetComponent<Button> ().enabled = true;
		GameObject.Find ("4").GetComponent<Image> ().enabled = true;
		GameObject.Find ("4").GetComponent<Button> ().enabled = true;
		GameObject.Find ("5").GetComponent<Image> ().enabled = true;
		GameObject.Find ("5").GetComponent<Button> ().enabled = true;
		GameObject.Find ("6").GetComponent<Image> ().enabled = true;
		GameObject.Find ("6").GetComponent<Button> ().enabled = true;
		GameObject.Find ("7").GetComponent<Image> ().enabled = true;
		GameObject.Find ("7").GetComponent<Button> ().enabled = true;
		GameObject.Find ("8").GetComponent<Image> ().enabled = true;
		GameObject.Find ("8").GetComponent<Button> ().enabled = true;
		GameObject.Find ("9").GetComponent<Image> ().enabled = true;
		GameObject.Find ("9").GetComponent<Button> ().enabled = true;
		GameObject.Find ("10").GetComponent<Image> ().enabled = true;
		GameObject.Find ("10").GetComponent<Button> ().enabled = true;
		GameObject.Find ("back").GetComponent<Image> ().enabled = true;
		GameObject.Find ("back").GetComponent<Button> ().enabled = true;
		GameObject.Find ("story").GetComponent<Image> ().enabled = false;
		GameObject.Find ("story").GetComponent<Button> ().enabled = false;
		GameObject.Find ("endless").GetComponent<Image> ().enabled = false;
		GameObject.Find ("endless").GetComponent<Button> ().enabled = false;
		GameObject.Find ("backfromplay").GetComponent<Image> ().enabled = false;
		GameObject.Find ("backfromplay").GetComponent<Button> ().enabled = false;
	}
}
