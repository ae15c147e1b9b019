using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Runs the intro flash: a black overlay blinks until the first pass through yes2 starts the
/// reveal.
/// </summary>
public class level9try : MonoBehaviour {
 public GameObject black;
    public bool notyetclicked;
    


	// Use this for initialization
 public level9try()
 {
    notyetclicked = true;
 }
 
 public virtual void Start () {
	black = GameObject.Find("black");
	}

 /// <summary>
 /// One blink takes 0.04 s (0.02 on, 0.02 off), then yes2 decides whether to blink again.
 /// </summary>
 public virtual IEnumerator yes()
{
    black.GetComponent<Image>().enabled = true;
    yield return new WaitForSeconds(0.02f);
	black.GetComponent<Image>().enabled = false;
	yield return new WaitForSeconds(0.02f);
	yes2();
    
}
public virtual void yes2()
{

    // The two checks are separate ifs, but only one can fire because the first branch never
    // changes the flag.
    if(notyetclicked)
    {
        AudioSource audioo = GetComponent<AudioSource>();
        audioo.Play();
        StartCoroutine(first());
    }
     if (!notyetclicked)
    {
        yes3();
    }
}
    public virtual void yes3()
    {
        StartCoroutine(yes());
    }
    /// <summary>
    /// Hides the title elements, waits 2.8 s in total, then starts the blink chain and shows the
    /// play controls and timer.
    /// </summary>
    public virtual IEnumerator first()
    {
        GetComponent<Image>().enabled = false;
        GameObject.Find("69spooky").GetComponent<Image>().enabled = false;
        GameObject.Find("butwutif").GetComponent<Text>().enabled = false;
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("turndown").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(1);
        // Cleared only now, so the blink that led here took the reveal branch and every later one
        // keeps looping.
        notyetclicked = false;
        yes3();
        GameObject.Find("effect").GetComponent<AudioSource>().Play();
        GameObject.Find("Jump").GetComponent<Image>().enabled = true;
        GameObject.Find("Right").GetComponent<Image>().enabled = true;
        GameObject.Find("Left").GetComponent<Image>().enabled = true;
        GameObject.Find("sample text").GetComponent<Text>().enabled = true;
        GameObject.Find("sample text").GetComponent<Animator>().enabled = true;
        GameObject.Find("Main Camera").GetComponent<Animator>().enabled = true;
        GameObject.Find("timer").GetComponent<time>().enabled = true;
        GameObject.Find("boost").GetComponent<Image>().enabled = true;
        
    }
    
}
