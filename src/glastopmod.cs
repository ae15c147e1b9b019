/*
 * Every frame this object's y is at or below bta, 2 by default, it sets dealwithitreached on
 * loomyscenestart's loomyscenemode.
 */
using UnityEngine;

[System.Serializable]
public class glastopmod : MonoBehaviour
{
	public float bta = 2;
	public void Update()
	{
		if (transform.position.y <= bta)
			GameObject.Find ("loomyscenestart").GetComponent<loomyscenemode> ().dealwithitreached = true;
	}
}
