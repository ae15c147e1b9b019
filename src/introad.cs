/*
 * On start, calls RequestInterstitial on the Ads object's GoogleMobileAdsDemoScript.
 */
using UnityEngine;

[System.Serializable]
public class introad : MonoBehaviour
{
	public void Start()=>GameObject.Find ("Ads").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
}
