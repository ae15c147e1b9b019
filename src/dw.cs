using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class dw: MonoBehaviour
{
	public int retrynum;
	public virtual void Start ()
	{//Retry num is used for retry ads. It's reset if it's 3 or more and it shows ad.
		retrynum = PlayerPrefs.GetInt("retrynum", 0);
		
	}
	public virtual void retry ()
	{
		realretry();
	}
	
	public virtual void realretry ()
	{
		retrynum ++;
		PlayerPrefs.SetInt("retrynum", retrynum);
		// Every third retry shows an ad and the count goes back to 0; for example counts 1 and 2
		// show nothing, and 3 shows the ad and resets.
		if(retrynum >= 3){
			GameObject.Find ("Ads").GetComponent<GoogleMobileAdsDemoScript>().showpp();
			retrynum = 0;
			PlayerPrefs.SetInt("retrynum", retrynum);
		} 
		Time.timeScale = 1; //unfreezing
		var audioo = GetComponent<AudioSource> ();
		audioo.Play ();
		Application.LoadLevel (Application.loadedLevel);
	}
}
