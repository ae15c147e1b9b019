/*
 * Each frame, places this object at the player's x and one unit above the player's y, leaving its
 * own z unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class loomyhead : MonoBehaviour {

	// Use this for initialization
	public loomyhead()
	{
	}

 public virtual void Update () {
		Vector3 pos = transform.position;
		pos.x = GameObject.Find("Spooky player").transform.position.x;
		transform.position = pos;
		pos = transform.position;
		pos.y = GameObject.Find("Spooky player").transform.position.y + 1;
		transform.position = pos;
	}
	
}
