/*
 * Cycles the attached Text through seven fixed captions forever. Each step is a coroutine that
 * sets the text, waits, then starts the next, and doo8 leads back to doo.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class textchange : MonoBehaviour
{
	public virtual void Start()
	{
		// Only this call starts the chain, and one full cycle takes 0.1+0.5+0.5+0.3+0.5+0.3+0.5 =
		// 2.7 seconds.
		StartCoroutine(doo());
	}

	public virtual IEnumerator doo()
	{
		GetComponent<Text>().text = " BUSH DID 911 ";
		yield return new WaitForSeconds(0.1f);
		// Each coroutine ends right after starting its successor, so only one step runs at a time.
		StartCoroutine(doo2());
	}

	public virtual IEnumerator doo2()
	{
		GetComponent<Text>().text = " SWEG LVL 420 ";
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(doo3());
	}

	public virtual IEnumerator doo3()
	{
		GetComponent<Text>().text = " SAMPLE TEXT ";
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(doo4());
	}

	public virtual IEnumerator doo4()
	{
		GetComponent<Text>().text = " LOOMYNARTI CONFIRMED !!1 ";
		yield return new WaitForSeconds(0.3f);
		StartCoroutine(doo5());
	}

	public virtual IEnumerator doo5()
	{
		GetComponent<Text>().text = " WOW DIS GAME 420/69 " + "\n" + " LOOMYSPOT R8ING ";
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(doo6());
	}

	public virtual IEnumerator doo6()
	{
		GetComponent<Text>().text = " MOM GET THE CAMERA ";
		yield return new WaitForSeconds(0.3f);
		StartCoroutine(doo7());
	}

	public virtual IEnumerator doo7()
	{
		GetComponent<Text>().text = " 69MLG420ME ";
		yield return new WaitForSeconds(0.5f);
		// doo8 is a plain method that starts doo as a new coroutine, which closes the loop without
		// waiting on it.
		doo8();
	}

	public virtual void doo8()
	{
		StartCoroutine(doo());
	}
}
