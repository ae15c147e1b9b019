/*
 * When its button is interactable, plays the shared Levels sound, shows the loading image, hides
 * and disables the back button, then loads build scene 3 after one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class lockedbuttonsound : MonoBehaviour {

	// Use this for initialization
	public lockedbuttonsound()
	{
	}
 public virtual void press () {
		var audioo = GameObject.Find("Levels").GetComponent<AudioSource>();
		// A button that is not interactable does nothing at all, not even the sound.
		if(GetComponent< Button >().interactable != false)
		{
	
			audioo.Play();
	
        StartCoroutine(loadlevel2());
		}
	}
	 public virtual IEnumerator loadlevel2()
	{
			GameObject.Find("loading").GetComponent<Image>().enabled = true;
			GameObject.Find("back").GetComponent<Image>().enabled = false;
			GameObject.Find("back").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(1);


        Application.LoadLevel(3);
    }
	

}
