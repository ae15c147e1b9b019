/*
 * Plays the attached sound, hides the ten numbered buttons and back, then shows endless, story and
 * backfromplay. Each control is hidden by disabling its Image and Button components, not by
 * deactivating its object, so the objects stay active and GameObject.Find can still locate them
 * later.
 */
using UnityEngine;
using UnityEngine.UI;

public class backscript :  MonoBehaviour 
{
	
	public virtual void  back (){
		
		// The sound starts before any lookup, so it plays even if a later lookup throws.
		AudioSource Audio = GetComponent<AudioSource>();
		Audio.Play ();

		// Each name is looked up twice; if a named object is missing or inactive, Find returns
		// null and the following GetComponent call throws, leaving the remaining controls
		// unchanged.
		GameObject.Find ("1").GetComponent<Image>().enabled = false;
		GameObject.Find ("1").GetComponent<Button>().enabled = false;
		GameObject.Find ("2").GetComponent<Image>().enabled = false;
		GameObject.Find ("2").GetComponent<Button>().enabled = false;
		GameObject.Find ("3").GetComponent<Image>().enabled = false;
		GameObject.Find ("3").GetComponent<Button>().enabled = false;
		GameObject.Find ("4").GetComponent<Image>().enabled = false;
		GameObject.Find ("4").GetComponent<Button>().enabled = false;
		GameObject.Find ("5").GetComponent<Image>().enabled = false;
		GameObject.Find ("5").GetComponent<Button>().enabled = false;
		GameObject.Find ("6").GetComponent<Image>().enabled = false;
		GameObject.Find ("6").GetComponent<Button>().enabled = false;
		GameObject.Find ("7").GetComponent<Image>().enabled = false;
		GameObject.Find ("7").GetComponent<Button>().enabled = false;
		GameObject.Find ("8").GetComponent<Image>().enabled = false;
		GameObject.Find ("8").GetComponent<Button>().enabled = false;
		GameObject.Find ("9").GetComponent<Image>().enabled = false;
		GameObject.Find ("9").GetComponent<Button>().enabled = false;
		GameObject.Find ("10").GetComponent<Image>().enabled = false;
		GameObject.Find ("10").GetComponent<Button>().enabled = false;
		GameObject.Find ("back").GetComponent<Image>().enabled = false;
		GameObject.Find ("back").GetComponent<Button>().enabled = false;

		// Runs only after every hide above succeeds, so a failed lookup leaves these three
		// controls as they were.
		GameObject.Find ("endless").GetComponent<Image>().enabled = true;
		GameObject.Find ("endless").GetComponent<Button>().enabled = true;
		GameObject.Find ("story").GetComponent<Image>().enabled = true;
		GameObject.Find ("story").GetComponent<Button>().enabled = true;
		GameObject.Find ("backfromplay").GetComponent<Image>().enabled = true;
		GameObject.Find ("backfromplay").GetComponent<Button>().enabled = true;



	}
}
