/*
 * On every frame this object takes the player's x position and keeps its own y and z.
 */
using UnityEngine;

[System.Serializable]
public class sa2f: MonoBehaviour
{
	
	public virtual void Update ()
	{
		this.transform.position = new Vector3 (GameObject.Find ("Spooky player").transform.position.x, this.transform.position.y, this.transform.position.z);
	}
}
