using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A popup such as "+69": switching it on shows the Image or Text at full opacity, then it fades
/// to clear as FadeOut does and switches itself off, so switching it on again shows it again.
/// Switching it off and on restarts the fade.
/// </summary>
public class FadeGui : FadeOut
{
	public virtual void OnEnable ()
	{
		GetComponent<Graphic> ().enabled = true;
		Color color = tint;
		color.a = 1;
		tint = color;
	}

	public override void Update ()
	{
		base.Update ();
		if (tint.a == 0)
			enabled = false;
	}
}
