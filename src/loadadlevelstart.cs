/*
 * On scene start, asks the ad component on the Ads object for an interstitial and a banner, then
 * shows its banner view.
 */
using UnityEngine;

public class loadadlevelstart : MonoBehaviour {
	// Use this for initialization
	public loadadlevelstart()
	{
	}
 public virtual void Start () {
	
		GameObject.Find("Ads").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		GameObject.Find("Ads").GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();
		GameObject.Find("Ads").GetComponent<GoogleMobileAdsDemoScript>().bannerView.Show();
		}
	
}
