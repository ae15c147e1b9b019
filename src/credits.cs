/*
 * Shows creditstext and hides the Play, Credits and Exit images, then a coroutine restores them
 * after three seconds. Only Image components are toggled; the Button components are left as they
 * are.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class credits :  MonoBehaviour 
{
	public virtual void showcredits (){
		AudioSource Audio = GetComponent<AudioSource>();
		Audio.Play ();
		GameObject.Find ("creditstext").GetComponent<Text>().enabled = true;
		GameObject.Find ("Play").GetComponent<Image>().enabled = false;
		GameObject.Find ("Credits").GetComponent<Image>().enabled = false;
		GameObject.Find ("Exit").GetComponent<Image>().enabled = false;

		StartCoroutine (this.disappear ());
	}

	public virtual IEnumerator disappear ()
	{
		// Waits in scaled time; a repeated showcredits call starts another coroutine, and the
		// earlier one restores the menu first.
		yield return new WaitForSeconds (3);
		GameObject.Find ("creditstext").GetComponent<Text>().enabled = false;
		GameObject.Find ("Play").GetComponent<Image>().enabled = true;
		GameObject.Find ("Credits").GetComponent<Image>().enabled = true;
		GameObject.Find ("Exit").GetComponent<Image>().enabled = true;
	}
}
