/*
 * Shows the count lo as text every frame and drives the boss fight from it: at 2 or more it brings
 * in the second boss, and at 7 and 12 it raises both bosses' speed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class loomiesrekt : MonoBehaviour {
public bool loomy2enabled;
public bool stoprepeat;
public int lo;
    // Use this for initialization
    public loomiesrekt()
    {
    }

    public virtual void Update()
    {
        GetComponent<Text>().text = " loominarties rekt : " + lo;
        // Until stoprepeat is set, every frame with lo at 2 or more sets the flag again, starts
        // loomy2, destroys Line and shows the second health bar, so this repeats through loomy2's
        // two-second wait.
        if(lo>= 2 && !stoprepeat)
        {
            loomy2enabled = true;
                StartCoroutine(loomy2());
                Destroy(GameObject.Find("Line"));
                GameObject.Find("healthbar2").GetComponent<Image>().enabled = true;
        }
        // These are exact matches, so the speed is written on every frame lo stays at 7 or 12, and
        // a count that jumps past a value never sets it.
        if (lo == 7)
        {
            GameObject.Find("loomynartyboss").GetComponent<loomyboss>().loomyspeed = 0.03f;
            GameObject.Find("loomynartyboss1").GetComponent<loomybossmode>().loomyspeed = 0.03f;
        }
        if (lo == 12)
        {
            GameObject.Find("loomynartyboss").GetComponent<loomyboss>().loomyspeed = 0.035f;
            GameObject.Find("loomynartyboss1").GetComponent<loomybossmode>().loomyspeed = 0.035f;
        }
    }
    public virtual IEnumerator loomy2()
    {
        // Clears the flag before waiting; two seconds later the second boss gets its sprite,
        // collider, movement script and gravity scale 2, and stoprepeat ends the Update branch.
        if (loomy2enabled)
        {
            loomy2enabled = false;
            yield return new WaitForSeconds(2);
            
            GameObject.Find("loomynartyboss1").GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("loomynartyboss1").GetComponent<EdgeCollider2D>().enabled = true;
            GameObject.Find("loomynartyboss1").GetComponent<loomybossmode>().enabled = true;
            GameObject.Find("loomynartyboss1").GetComponent<Rigidbody2D>().gravityScale = 2;


            GameObject.Find("Quickscopeboss1").GetComponent<Image>().enabled = true;

            stoprepeat = true;

        }
    }
}
