/*
 * Plays a fixed pattern of scene sounds as an intro. Start waits two seconds and then runs doo as
 * a second coroutine. doo finds the objects named sound1 to sound4 by name each time and plays
 * their AudioSource components at set intervals. Its waits add up to 13.6 seconds, so the last
 * step lands 15.6 seconds after Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


public class lv10introsoundadjust : MonoBehaviour {


/// <summary>
/// Unity runs an IEnumerator Start as a coroutine, so this wait delays only the sound sequence and
/// not the rest of the scene.
/// </summary>
public IEnumerator Start () {
		yield return new WaitForSeconds (2);
		StartCoroutine (doo());
	}

public IEnumerator doo(){
yield return new WaitForSeconds (0.7f);
			// Each step looks the object up by name again, so a missing sound object makes Find
			// return null and this call throw, which ends the sequence at that step.
			GameObject.Find("sound2").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound1").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound2").GetComponent<AudioSource>().Play();
			// The 0.4 and 0.3 second gaps here break the steady 0.7 second beat once, around
			// sound4, and together still add up to 0.7.
			yield return new WaitForSeconds (0.4f);
			GameObject.Find("sound4").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.3f);
			GameObject.Find("sound1").GetComponent<AudioSource>().Play();



			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound2").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound1").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound2").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound1").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound2").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound1").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound2").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound1").GetComponent<AudioSource>().Play();



			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound2").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound1").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound2").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound1").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound2").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.7f);
			GameObject.Find("sound1").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.9f);
			GameObject.Find("sound3").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.1f);
			// Stopping sound1 0.1 seconds after sound3 starts cuts off any sound1 still playing,
			// so the sequence ends on sound3.
			GameObject.Find("sound1").GetComponent<AudioSource>().Stop();


}
}
