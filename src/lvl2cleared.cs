/*
 * Runs the level-clear sequence when this component is enabled. It starts the randy animation,
 * plays its own sound, and freezes and hides the movement controls. Seven seconds later it plays
 * the oh clip, sets cleared and saves progress and points. After five more seconds it enables the
 * player's fade and loads the next scene. Update slides the cleared object left once cleared is
 * set, until it reaches the player's x position.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class lvl2cleared : MonoBehaviour {

public bool cleared;
public int adjust;
public bool stopclear;
public float spood;
public int levelscleared;
public int modesunlocked;
public AudioClip oh;

   public lvl2cleared() {
        adjust = 1;    
        spood = 100;
    }

/// <summary>
/// OnEnable runs every time the component becomes enabled, so re-enabling it starts the whole
/// sequence again.
/// </summary>
void OnEnable()
{
StartCoroutine(softclear());
}

public IEnumerator softclear ()
{

GameObject.Find("randy").GetComponent<Animator>().enabled = true;
yield return new WaitForSeconds(2);
AudioSource audioo = GetComponent<AudioSource>();
audioo.Play();
GameObject.Find("Left").GetComponent<buttoncontrol2>().spood = 0;
GameObject.Find("Right").GetComponent<buttoncontrol>().spood = 0;
GameObject.Find("Left").GetComponent<buttoncontrol2>().enabled = false;
GameObject.Find("Right").GetComponent<buttoncontrol>().enabled = false;
GameObject.Find("Left").GetComponent<Image>().enabled = false;
GameObject.Find("Right").GetComponent<Image>().enabled = false;
GameObject.Find("Jump").GetComponent<Image>().enabled = false;
yield return new WaitForSeconds(7);
audioo.clip = oh;
audioo.Play();
cleared = true;


// Progress only moves forward. Stored Lev and Mod are raised to at least 2 and 1, so a saved Lev
// of 4 stays 4, and a missing key, read as 0, becomes 2.
levelscleared = PlayerPrefs.GetInt("Lev", 0);  
modesunlocked = PlayerPrefs.GetInt("Mod", 0);  

if(levelscleared <= 2){
levelscleared = 2;
}
if(modesunlocked <= 1){
modesunlocked = 1;
}

PlayerPrefs.SetInt("Lev", levelscleared);
PlayerPrefs.SetInt("Mod", modesunlocked);

// Points are stored under swagpoints so that lvl2start can restore them in the next scene.
PlayerPrefs.SetInt("swagpoints", GameObject.Find("GameMaster").GetComponent<gameMaster>().points);
yield return new WaitForSeconds(5);
GameObject.Find("Spooky player").GetComponent<FadeOut>().enabled = true;
// The next scene loads 14 seconds after enable, at the build index after the current one.
Application.LoadLevel(Application.loadedLevel + 1);

}

void Update()
{
if(cleared == true && stopclear == false)
		{
		GameObject.Find("cleared").transform.Translate(-Vector3.right * adjust);
		}
		// This check runs every frame whether or not cleared is set, so stopclear is already true
		// if the cleared object starts at or left of the player.
		if(GameObject.Find("cleared").transform.position.x <= GameObject.Find("Spooky player").transform.position.x)
		{
		stopclear = true;
		}
}
}
