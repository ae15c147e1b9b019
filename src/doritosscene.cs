/*
 * Runs a timed ending sequence when anything enters this object's trigger, then loads the next
 * build index after 12.2 seconds of waits. The handler freezes and hides the Left, Right and Jump
 * controls, plays two audio cues, knocks the Spooky player left with the rkoed sprite, fades it
 * out, and stores progress and points in PlayerPrefs. Update reads the cleared flag the handler
 * sets and slides the cleared object left by adjust units each frame until its x is 60 or less.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class doritosscene : MonoBehaviour
{
	public bool cleared;
	public int adjust = 1;
	public bool stopclear;
	public AudioClip watchout;
	public Sprite deadspooky;
	public float spood = 100;
	public Sprite rkoed;
	public int levelscleared;

	public void Start()
	{
	}

	/// <summary>
	/// Unity runs this handler as a coroutine because it returns IEnumerator; the box collider is
	/// disabled before the first wait so later contacts cannot start the sequence again.
	/// </summary>
	public IEnumerator OnTriggerEnter2D(Collider2D col)
	{
		AudioSource audioo = GetComponent<AudioSource> ();
		audioo.Play ();
		GetComponent<BoxCollider2D> ().enabled = false;
		GetComponent<SpriteRenderer> ().enabled = false;
		cleared = true;
		GameObject.Find ("Left").GetComponent<buttoncontrol2>().spood = 0;
		GameObject.Find ("Right").GetComponent<buttoncontrol>().spood = 0;
		GameObject.Find ("Left").GetComponent<buttoncontrol2>().enabled = false;
		GameObject.Find ("Right").GetComponent<buttoncontrol>().enabled = false;
		GameObject.Find ("Left").GetComponent<UnityEngine.UI.Image> ().enabled = false;
		GameObject.Find ("Right").GetComponent<UnityEngine.UI.Image> ().enabled = false;

		GameObject.Find ("Jump").GetComponent<UnityEngine.UI.Image> ().enabled = false;

		yield return new WaitForSeconds (4f);
		audioo.clip = watchout;
		audioo.Play ();
		GameObject.Find ("randy").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (3.7f);
		Vector2 size = GameObject.Find ("Spooky player").GetComponent<BoxCollider2D>().size;
		size.y = 0.6f;
		GameObject.Find ("Spooky player").GetComponent<BoxCollider2D>().size = size;
		GameObject.Find ("Spooky player").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Spooky player").GetComponent<SpriteRenderer> ().sprite = rkoed;
		GameObject.Find ("Spooky player").GetComponent<Rigidbody2D> ().AddForce (-Vector2.right * spood);
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("Spooky player").GetComponent<FadeOut> ().enabled = true;
		levelscleared = PlayerPrefs.GetInt ("Lev", 0);
		// Keeps the larger of the stored value and 1: a stored 0 becomes 1, a stored 3 stays 3, so
		// saved progress never drops.
		if (levelscleared <= 1)
			levelscleared = 1;
		PlayerPrefs.SetInt ("Lev", levelscleared);
		yield return new WaitForSeconds (2f);
		PlayerPrefs.SetInt ("swagpoints", GameObject.Find("GameMaster").GetComponent<gameMaster>().points);
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	public void Update()
	{
		if (cleared && !stopclear)
			GameObject.Find ("cleared").transform.Translate (-Vector3.right * adjust);
		if (GameObject.Find ("cleared").transform.position.x <= 60)
			stopclear = true;
	}
}
