/*
 * A trigger starts the sanic sprite running left on each frame at sanicspeed scaled by timeScale;
 * five seconds later the sprite and this object are destroyed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sanicscript: MonoBehaviour
{
	public float sanicspeed;
	public bool sanicmeme;
	
	public virtual void OnTriggerEnter2D (Collider2D col)
	{
		var audioo = GetComponent<AudioSource> ();
		audioo.Play ();
		this.sanicmeme = true;
	}
	
	public virtual void Update ()
	{
		if (this.sanicmeme == true) {
			GetComponent<BoxCollider2D> ().enabled = false;	
 
		GameObject.Find ("sanic").transform.Translate (-Vector3.right * this.sanicspeed * Time.timeScale); //moving sanic
			// A new dstsanic starts on every frame while sanicmeme is set; the first to finish
			// destroys this object, which stops the rest.
			StartCoroutine ("dstsanic");
		}
	}
	
	public virtual IEnumerator dstsanic ()
	{
		yield return new WaitForSeconds (5);
		Destroy (GameObject.Find ("sanic")); // destroy sanic sprite
		Destroy (gameObject); //destroy sanic generator so it doesn't repeat
	}
}
