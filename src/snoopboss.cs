/*
 * Drives a boss that moves between two targets. startwar sets attacking, so Update moves the boss
 * toward target by step on each frame, scaled by timeScale. Once target1done is set, fanc keeps it
 * heading for target2 for easiness seconds and then sets attacking again. While waring is true the
 * healthbar's X scale follows health; at zero or below waring ends and four colliders are turned
 * off.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class snoopboss: MonoBehaviour
{
	public float health;
	/// <summary>
	/// Distance per frame, not per second, so speed depends on frame rate; a timeScale of 0 stops
	/// the boss.
	/// </summary>
	public float step;
	public bool attacking;
	public Transform target;
	public Transform target2;
	public bool target1done;
	public bool target2done;
	/// <summary>
	/// Seconds fanc spends heading for target2 before attacking is set again.
	/// </summary>
	public float easiness;
	public bool waring;
	bool retreating;
	public snoopboss ()
	{
		waring = true;
	}
	
	public virtual void startwar ()
	{
        attacking = true;
		// Sets the snoopboss flag on the player's Player component.
		GameObject.Find ("Spooky player").GetComponent<Player> ().snoopboss = true;
	}
	
	public virtual void Update ()
	{
		// Runs on every frame while health is at or below zero and disables the same colliders
		// each time.
		if (health <= 0) {
			waring = false;
			GameObject.Find ("target").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("target2").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("snopyline").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Snoop").GetComponent<BoxCollider2D> ().enabled = false;
		}
		if (this.waring == true) {
			if (health <= 0) {
			} else {
				// The bar is rescaled only while health is positive, so it keeps its last positive
				// width.
				GameObject.Find ("healthbar").transform.localScale = new Vector3 (health, GameObject.Find ("healthbar").transform.localScale.y, GameObject.Find ("healthbar").transform.localScale.z);}
			if (this.attacking == true) {
				transform.position = Vector3.MoveTowards (transform.position, target.position, step * Time.timeScale);
			}
			if (this.target1done == true) {
				if (this.retreating == false) StartCoroutine ("fanc");
				transform.position = Vector3.MoveTowards (transform.position, this.target2.position, step * Time.timeScale);
			}
		}
	}
	public virtual IEnumerator fanc ()
	{
		// target1done stays set through the wait, so the boss keeps heading for target 2;
		// retreating keeps later frames from starting another fanc.
		this.retreating = true;
		yield return new WaitForSeconds (this.easiness);
		this.retreating = false;
		this.target1done = false;
		// Setting attacking again sends the boss back toward target on the next Update.
		this.attacking = true;
	}
}
