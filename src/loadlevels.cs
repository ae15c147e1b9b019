/*
 * Unlocks level-select and mode buttons from progress saved in PlayerPrefs: Start reads both
 * counts once, and Update re-applies them every frame by making the matching buttons interactable.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadlevels : MonoBehaviour {
	public int levelscleared;
	public int modesunlocked;

	// Use this for initialization
	public loadlevels()
	{
	}
 
 public virtual void Start () {
	
	// Missing keys read as 0, so on a fresh save no button is unlocked here.
	levelscleared = PlayerPrefs.GetInt("Lev",0);
	modesunlocked = PlayerPrefs.GetInt("Mod",0);
	
 
	}
 
 /// <summary>
 /// Buttons are only ever set interactable, never cleared, and values saved after Start show only
 /// once the scene loads again.
 /// </summary>
 public virtual void Update () {

 if(modesunlocked >= 1)
  {
  GameObject.Find("loomyunlock").GetComponent<Text>().text = " ";
  GameObject.Find("loomymode").GetComponent<Button>().interactable = true;
  }
  
   if(modesunlocked >= 2)
  {
  GameObject.Find("rkounlock").GetComponent<Text>().text = " ";
  GameObject.Find("randymode").GetComponent<Button>().interactable = true;
  }

 
 // Each threshold opens one button; levelscleared 3, for example, opens buttons 2, 3 and 4.
 if(levelscleared>=1)
 {
	 GameObject.Find("2").GetComponent<Button>().interactable = true;
 }
  if(levelscleared>=2)
 {
	 GameObject.Find("3").GetComponent<Button>().interactable = true;
 }
  if(levelscleared>=3)
 {
	 GameObject.Find("4").GetComponent<Button>().interactable = true;
 }
  if(levelscleared >= 4)
	 {
	 GameObject.Find("5").GetComponent<Button>().interactable = true;

    // The checks for 6 to 10 sit inside the >= 4 block, which changes no result since each needs a
    // higher count.
    if(levelscleared >= 5)
     {
   GameObject.Find("6").GetComponent<Button>().interactable = true;
      }

   if(levelscleared >= 6)
     {
    GameObject.Find("7").GetComponent<Button>().interactable = true;
      }

     if(levelscleared >= 7)
     {
     GameObject.Find("8").GetComponent<Button>().interactable = true;
      }

     if(levelscleared >= 8)
     {
     GameObject.Find("9").GetComponent<Button>().interactable = true;
      }

      if(levelscleared >= 9)
     {
     GameObject.Find("10").GetComponent<Button>().interactable = true;
      }
 
	 }
 }
}
