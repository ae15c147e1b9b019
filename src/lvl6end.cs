using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class lvl6end : MonoBehaviour {

public bool cleared;
public int adjust;
public bool stopclear;
public AudioClip mom;
public int levelscleared;

   public lvl6end() {
        adjust = 1;    
    }

/// <summary>
/// Same end-of-level flow as lvl5end, except that only Lev is raised, to at least 6, and Mod is
/// left as stored. It must run through StartCoroutine to take effect.
/// </summary>
public IEnumerator end ()
{
AudioSource audioo = GetComponent<AudioSource>();
audioo.clip = mom;
audioo.Play();
cleared = true;

levelscleared = PlayerPrefs.GetInt("Lev", 0);  

// A stored Lev above 6 is kept; a lower or missing value becomes 6.
if(levelscleared <= 6){
levelscleared = 6;
}
PlayerPrefs.SetInt("Lev", levelscleared);
yield return new WaitForSeconds(2);
// Points are read after the two-second wait, so any points gained during the mom clip are
// included.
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
