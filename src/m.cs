/*
 * callad forwards to showpp on the object named Ads.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class m :  MonoBehaviour
{
	public virtual void  callad (){
		GameObject.Find ("Ads").GetComponent<GoogleMobileAdsDemoScript>().showpp();
	}
}
