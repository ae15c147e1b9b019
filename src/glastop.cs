/*
 * Every frame this object's y is at or below bta, 2 by default, it sets dealwithitreached on
 * loomyscenestart's loomyscene.
 */
using UnityEngine;

[System.Serializable]
public class glastop : MonoBehaviour
{
	public float bta = 2;
	public void Update()
	{
		if (transform.position.y <= bta)
			GameObject.Find ("loomyscenestart").GetComponent<loomyscene> ().dealwithitreached = true;
	}
}
