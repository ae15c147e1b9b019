/*
 * Plays a scripted finishing cutscene started through dod, then saves progress and loads the next
 * build index after 10.9 seconds of waits. finish hides this UI element, the player sprite, randy
 * and the touch controls, places separate animation objects at fixed x positions, and steps
 * through sound and effect cues on timed waits. The cleared flag it sets is read by Update, which
 * then slides the cleared object left. Near the end it raises the saved level to at least 7 and
 * stores the points from GameMaster.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class finishrandy : MonoBehaviour
{
	public AudioClip rko;
	public bool rkodone;
	public bool scenestarted = false;
	public AudioClip ooh;
	public bool cleared;
	public int adjust = 1;
	public bool stopclear;
	public float spood = 100;
	public int levelscleared;
	public Sprite rkoing;
	/// <summary>
	/// The coroutine has to be started this way; calling finish directly would only create the
	/// iterator and run none of its steps.
	/// </summary>
	public void dod()=>StartCoroutine_Auto (finish ());
	public IEnumerator finish()
	{
		GetComponent<UnityEngine.UI.Image> ().enabled = false;
		GetComponent<Animator> ().enabled = false;
		AudioSource audioo = GetComponent<AudioSource>();
		audioo.Play();
		GameObject.Find ("Spooky player").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Jump").GetComponent<UnityEngine.UI.Image> ().enabled= false;
		GameObject.Find ("Right").GetComponent<UnityEngine.UI.Image> ().enabled= false;
		GameObject.Find ("Left").GetComponent<UnityEngine.UI.Image> ().enabled= false;
		GameObject.Find ("randy").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Spooky anim").GetComponent<SpriteRenderer> ().enabled = true;
		// Transform.position returns a copy, so x is set on the copy and written back; y and z
		// keep their values.
		Vector3 spookypos = GameObject.Find ("Spooky anim").transform.position;
		spookypos.x = -8.5f;
		GameObject.Find ("Spooky anim").transform.position = spookypos;
		Vector3 randypos = GameObject.Find ("randyanim").transform.position;
		randypos.x = 7.3f;
		GameObject.Find ("randyanim").transform.position = randypos;
		scenestarted = true;
		GameObject.Find ("Spooky anim").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("randyanim").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("randyanim").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("randyanim").GetComponent<SpriteRenderer> ().sprite = rkoing;
		yield return new WaitForSeconds (0.7f);
		GameObject.Find ("watchout").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (1.6f);
		scenestarted = false;
		rkodone = true;
		GameObject.Find("rkoexp").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("Main Camera").GetComponent<mlgeffect> ().enabled = true;
		GameObject.Find ("Main Camera").GetComponent<UnityStandardAssets.ImageEffects.ScreenOverlay> ().enabled = true;
		// rkoexp is switched off right after the camera effects turn on, and switched on again
		// after the 0.1 second wait below.
		GameObject.Find("rkoexp").GetComponent<Animator> ().enabled = false;

		GameObject.Find("rkoexp").GetComponent<SpriteRenderer> ().enabled = false;

		GameObject.Find("REKTT").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("REKTT").GetComponent<Animator> ().enabled = true;
		audioo.clip = ooh;
		audioo.Play();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("Main Camera").GetComponent<mlgeffect> ().enabled = true;
		GameObject.Find ("Main Camera").GetComponent<UnityStandardAssets.ImageEffects.ScreenOverlay> ().enabled = true;
		// Replays the ooh clip.
		audioo.Play();
		GameObject.Find("effect").GetComponent<AudioSource>().Play ();
		GameObject.Find("rkoexp").GetComponent<Animator> ().enabled = true;

		GameObject.Find("rkoexp").GetComponent<SpriteRenderer> ().enabled = true;

		GameObject.Find("ortonrekt").GetComponent<UnityEngine.UI.Text> ().enabled = true;
		yield return new WaitForSeconds (1f);

		GameObject.Find("ortonrekt").GetComponent<UnityEngine.UI.Text> ().enabled = false;


		yield return new WaitForSeconds (2.5f);

		GameObject.Find("rkoexp").GetComponent<Animator> ().enabled = false;

		GameObject.Find("rkoexp").GetComponent<SpriteRenderer> ().enabled = false;

		cleared = true;
		levelscleared = PlayerPrefs.GetInt ("Lev", 0);
		// Keeps the larger of the stored value and 7: a stored 2 becomes 7, a stored 9 stays 9.
		if (levelscleared <= 7)
			levelscleared = 7;
		PlayerPrefs.SetInt ("Lev", levelscleared);
		yield return new WaitForSeconds (3f);
		GameObject.Find ("Spooky player").GetComponent<FadeOut> ().enabled = true;
		yield return new WaitForSeconds (2f);
		PlayerPrefs.SetInt ("swagpoints", GameObject.Find("GameMaster").GetComponent<gameMaster>().points);
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	public void Update()
	{
		if (cleared && !stopclear)
			GameObject.Find ("cleared").transform.Translate (-Vector3.right * adjust);
		// The stop point follows the player: with the player at x 20, sliding stops once cleared
		// is at x 25 or less. The check runs every frame, even before cleared is set.
		if (GameObject.Find ("cleared").transform.position.x <= GameObject.Find ("Spooky player").transform.position.x + 5)
			stopclear = true;
	}
}
