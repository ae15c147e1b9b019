/*
 * exit quits the application; Unity ignores Application.Quit inside the editor.
 */
using UnityEngine;

[System.Serializable]
public class w : MonoBehaviour
{
	public void exit()=>Application.Quit ();
}
