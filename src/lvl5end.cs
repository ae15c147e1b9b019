/*
 * Ends a level: end plays the mom clip, sets cleared, raises stored progress to at least Lev 5 and
 * Mod 2, then saves points two seconds later and loads the next scene. Update slides the cleared
 * object left each frame once cleared is set, until it reaches the player's x position.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class lvl5end : MonoBehaviour {

public bool cleared;
public int adjust;
public bool stopclear;
public AudioClip mom;
public int levelscleared;
public int modesunlocked;

   public lvl5end() {
        adjust = 1;    
    }

/// <summary>
/// Calling end directly only creates the iterator. It must be run through StartCoroutine for its
/// body and its wait to take effect.
/// </summary>
public IEnumerator end ()
{
AudioSource audioo = GetComponent<AudioSource>();
audioo.clip = mom;
audioo.Play();
cleared = true;

levelscleared = PlayerPrefs.GetInt("Lev", 0);  
modesunlocked = PlayerPrefs.GetInt("Mod", 0);  

// A stored Lev of 7 stays 7, while 3 or a missing key becomes 5; Mod follows the same rule with 2.
if(levelscleared <= 5){
levelscleared = 5;
}
if(modesunlocked <= 2){
modesunlocked = 2;
}
PlayerPrefs.SetInt("Lev", levelscleared);
PlayerPrefs.SetInt("Mod", modesunlocked);
yield return new WaitForSeconds(2);
PlayerPrefs.SetInt("swagpoints", GameObject.Find("GameMaster").GetComponent<gameMaster>().points);
Application.LoadLevel(Application.loadedLevel + 1);

}

void Update()
{
if(cleared == true && stopclear == false)
		{
		GameObject.Find("cleared").transform.Translate(-Vector3.right * adjust);
		}
		if(GameObject.Find("cleared").transform.position.x <= GameObject.Find("Spooky player").transform.position.x)
		{
		stopclear = true;
		}
}
}
