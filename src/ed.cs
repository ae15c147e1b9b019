/*
 * Handles a skip-level button. With no network it shows the req text for two seconds; otherwise it
 * shows an ad through the Ads object and, one second later, loads the next scene in build order.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class ed: MonoBehaviour
{
	public virtual void showadthenskip ()
	{
            if (Application.internetReachability == NetworkReachability.NotReachable) StartCoroutine("notreached");
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {		
                GameObject.Find("Ads").GetComponent<GoogleMobileAdsDemoScript>().showpp();
                StartCoroutine("reward");
            }
	}
	
	public virtual IEnumerator reward ()
	{ //reward from the ad is to load a new level
		yield return new WaitForSeconds (1);
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	public virtual IEnumerator notreached ()
	{
        // req is looked up again after the wait, so it must still exist two seconds later.
        GameObject.Find("req").GetComponent<Text>().enabled = true;
        yield return new WaitForSeconds(2);
        GameObject.Find("req").GetComponent<Text>().enabled = false;    }

}
