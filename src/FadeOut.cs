using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// While switched on, fades the SpriteRenderer or the Image on this object to clear.
/// </summary>
public class FadeOut : MonoBehaviour
{
	/// <summary>
	/// Seconds from full opacity to clear.
	/// </summary>
	public float fadetime = 1;

	public virtual void Update ()
	{
		Color color = tint;
		color.a = System.Math.Max (0, color.a - Time.deltaTime / fadetime);
		tint = color;
	}

	/// <summary>
	/// The colour of whichever of SpriteRenderer, Image or Text this object has.
	/// </summary>
	protected Color tint
	{
		get {
			SpriteRenderer sprite = GetComponent<SpriteRenderer> ();
			return sprite != null ? sprite.color : GetComponent<Graphic> ().color;
		}
		set {
			SpriteRenderer sprite = GetComponent<SpriteRenderer> ();
			if (sprite != null)
				sprite.color = value;
			else
				GetComponent<Graphic> ().color = value;
		}
	}
}
