/*
 * When its button is interactable, plays the shared Levels sound, shows the loading image, hides
 * the back button and loads build scene 2 after one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class loadlevel1 : MonoBehaviour {

	// Use this for initialization
	public loadlevel1()
	{
	}
 public virtual void press () {
		var audioo = GameObject.Find("Levels").GetComponent<AudioSource>();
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
			// Disabling the Button component keeps back from being pressed during the one-second
			// wait before the load.
			GameObject.Find("back").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(1);


        Application.LoadLevel(2);
    }
	

}
