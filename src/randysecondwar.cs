/*
 * Scripts the second midboss fight. A timed intro coroutine shows and hides a run of text objects,
 * plays audio, moves randy into place, swaps his sprite and runs the camera and glass animations.
 * It then turns on the HUD and effects, and takes one point of curHealth from the player every
 * easiness seconds, skipping a hit once health is 1 or below. Update scales the randyhealth bar to
 * health each frame and calls randydie once health reaches zero, with canstartdeath as a one-shot
 * guard.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[System.Serializable]
//This is for the second midboss fight in Spooky Runners
public class randysecondwar: MonoBehaviour
{
	public Sprite scopyrandy;
	public bool gameplaymode;
	/// <summary>
	/// Also the X scale of the randyhealth bar, so 8 draws it eight units wide in local scale.
	/// </summary>
	public float health = 8;
	/// <summary>
	/// Cleared by randydie, so the death sequence runs once although Update sees health &lt;= 0 on
	/// every frame.
	/// </summary>
	public bool canstartdeath = true;
	/// <summary>
	/// Seconds between the boss's hits on the player; larger values space the hits further apart.
	/// </summary>
	public float easiness;
	/// <summary>
	/// Replaces the intro clip on this object's AudioSource and is replayed at each hit.
	/// </summary>
	public AudioClip peo;
	
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the waits below pace the intro across
	/// frames without blocking them.
	/// </summary>
	public virtual IEnumerator Start ()
	{
		GameObject.Find ("orton joined").GetComponent<Text>().enabled = true;
		yield return new WaitForSeconds (1);
		GameObject.Find ("orton joined").GetComponent<Text>().enabled = false; 
		var audioo = GetComponent<AudioSource> ();
		audioo.Play();
		GameObject.Find ("wtfm8").GetComponent<Text>().enabled = true;
		yield return new WaitForSeconds(3); 
		GameObject.Find ("wtfm8").GetComponent<Text>().enabled = false;
		GameObject.Find ("rekme").GetComponent<Text>().enabled = true;
		yield return new WaitForSeconds(3); 
		GameObject.Find ("rekme").GetComponent<Text>().enabled = false;
		GameObject.Find ("uwotm9").GetComponent<Text>().enabled = true;
		// 1.7 s here plus 1 s below keeps uwotm9 on screen for 2.7 s, and myhope starts 1 s before
		// it hides.
		yield return new WaitForSeconds(2f - 0.3f); 
		GameObject.Find ("myhope").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds(1); 
		GameObject.Find ("uwotm9").GetComponent<Text>().enabled = false;
		yield return new WaitForSeconds(2f - 0.7f); 
		// Randy is placed in two steps, x to 6.68 and then y to -1.42, with z kept as it was.
		GameObject.Find ("randy").transform.position = new Vector3 (6.68f, GameObject.Find ("randy").transform.position.y, GameObject.Find ("randy").transform.position.z);
		GameObject.Find ("randy").transform.position = new Vector3 (GameObject.Find ("randy").transform.position.x, -1.42f, GameObject.Find ("randy").transform.position.z);
		GameObject.Find ("randy").GetComponent<SpriteRenderer> ().sprite = scopyrandy;
		GameObject.Find ("Main Camera").GetComponent<Animator>().enabled = true;
		GameObject.Find ("glass").GetComponent<Animator>().enabled = true;
		// Ten seconds for the camera and glass animations before gameplay starts and the glass is
		// destroyed.
		yield return new WaitForSeconds(10); 
		gameplaymode = true;
		Destroy (GameObject.Find ("glass"));
		GameObject.Find ("effect").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Main Camera").GetComponent<mlgeffect>().enabled = true;
		GameObject.Find ("Main Camera").GetComponent<UnityStandardAssets.ImageEffects.ScreenOverlay>().enabled = true;
		GameObject.Find ("Main Camera").GetComponent<Animator>().enabled = false;
		GameObject.Find ("randyhealth").GetComponent<Image>().enabled = true; 
		GameObject.Find ("Jump").GetComponent<Image>().enabled = true; 
		GameObject.Find ("Left").GetComponent<Image>().enabled = true;  
		GameObject.Find ("Right").GetComponent<Image>().enabled = true; 
		GameObject.Find ("pause").GetComponent<Image>().enabled = true;  
		GameObject.Find ("Doges").GetComponent<Image>().enabled = true; 
		GameObject.Find ("PointText").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Quickscope").GetComponent<Image> ().enabled = true;
		// From here audioo plays peo at each hit instead of the intro clip.
		audioo.clip = peo;
		yield return new WaitForSeconds (easiness);
		// The first hit always lands; each of the four later hits checks health first, so at most
		// five hits land.
		GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth = GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth - 1;audioo.Play();
		yield return new WaitForSeconds (easiness);
		// A health of 1 or less skips only this hit; the coroutine still waits and checks again
		// before the next one.
		if (health <= 1) { } else {
			GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth = GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth - 1;audioo.Play();}
		yield return new WaitForSeconds (easiness);
		if (health <= 1) { } else {
			GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth = GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth - 1;audioo.Play();}
		yield return new WaitForSeconds (easiness);
		if (health <= 1) { } else {
			GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth = GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth - 1;audioo.Play();}
		yield return new WaitForSeconds (easiness);
		if (health <= 1) { } else {
			GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth = GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth - 1;audioo.Play();}

	}
	public virtual void Update ()
	{
		// Set every frame so the bar follows health: a health of 8 gives an X scale of 8, and 0
		// gives 0 before the bar is hidden.
		GameObject.Find ("randyhealth").transform.localScale = new Vector3 (health, GameObject.Find ("randyhealth").transform.localScale.y, GameObject.Find ("randyhealth").transform.localScale.z);
		if (health <= 0) {
			GameObject.Find ("randyhealth").GetComponent<Image>().enabled = false;
			// canstartdeath turns this every-frame check into a single call.
			if (canstartdeath == true) {randydie();}}

	}
	/// <summary>
	/// Ends the fight's effects: stops the effect sound, turns off both camera effects and the
	/// Quickscope image, and starts the finish image and its animation.
	/// </summary>
	public virtual void randydie ()
	{
		canstartdeath = false;
		GameObject.Find ("effect").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Main Camera").GetComponent<mlgeffect>().enabled = false;
		GameObject.Find ("Main Camera").GetComponent<UnityStandardAssets.ImageEffects.ScreenOverlay>().enabled = false;
		GameObject.Find ("Quickscope").GetComponent<Image> ().enabled = false;
		GameObject.Find ("finish").GetComponent<Image>().enabled = true;
		GameObject.Find ("finish").GetComponent<Animator>().enabled = true;
		
	}
}
