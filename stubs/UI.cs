// Stand-in for Unity's UI module (UnityEngine.UI: Image, Text, Button) and for the
// UnityEngine.SceneManagement namespace that the scripts import but do not use.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color { get; set; } = new Color(1, 1, 1, 1);
		public RectTransform rectTransform => GetComponent<RectTransform>();
	}

	public class Image : Graphic
	{
	}

	public class Text : Graphic
	{
		public string text { get; set; }
	}

	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
