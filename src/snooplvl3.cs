using UnityEngine;

[System.Serializable]
public class snooplvl3: MonoBehaviour
{
	public bool ok;
	public int spood;
	
	public snooplvl3 ()
	{
		spood = 10;
	}
	
	/// <summary>
	/// Any trigger counts as the kill; turning the collider off stops any further hits.
	/// </summary>
	public virtual void OnTriggerEnter2D (Collider2D col)
	{ //when you kill the snop, you turn off collider, and now the snop moves
		GetComponent<BoxCollider2D> ().enabled = false;
		ok = true;
	}
	
	public virtual void Update ()
	{
		if (this.ok == true) {
			// -Vector3.left is right, so Snoop moves to the right at spood units per second.
			GameObject.Find ("Snoop").transform.Translate (-Vector3.left * Time.deltaTime * spood);
		}
		// Once Snoop is past x = 150, both it and this script's object are destroyed.
		if (!(GameObject.Find ("Snoop").transform.position.x <= 150)) {
			Destroy (GameObject.Find ("Snoop"));
			Destroy (gameObject);
		}
	}
}
