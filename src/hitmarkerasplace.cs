using UnityEngine;

[System.Serializable]
public class hitmarkerasplace : MonoBehaviour
{
	private Vector2 pos; // store position

	public void Start()
	{

	}

	public void Update()
	{
		// With no finger on the screen the marker stays where it was.
		if (Input.touchCount == 0)
			return;
		pos = Camera.main.ScreenToWorldPoint (new Vector2 (Input.GetTouch (0).position.x, Input.GetTouch (0).position.y));
		transform.position = new Vector2 (pos.x,pos.y);
	}

}
