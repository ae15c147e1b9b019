/*
 * Runs a scripted boss encounter: Start shows timed intro texts, then rko places the boss at a
 * preset spawn and arms a charge at the target. Update moves the boss toward the target each
 * frame, shows the Quickscope 1 image when it closes in, and starts a knockout once it passes the
 * Spooky player. A 1-second dee coroutine then kills the player unless health runs out first, in
 * which case appearsnoop plays a finale and hands off to lvl5end. The rkoing, loserko, death and
 * warenabled flags are shared between these steps, and every scene object is looked up by name
 * with GameObject.Find, so those objects must exist and be active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class randyfirstwar : MonoBehaviour
{
    public Sprite rkeh;
    public bool rkoing = false;
    public Sprite rkood;
    public bool loserko;
    public int rkonum = -1;
    public bool rerkot = false;
    public bool death = true;
    public int scopestrong;
    public int loomyspeed = 10;
    public bool startsnoop;
    public bool warenabled = true;
    public Transform target;
    public float speed;
    public AudioClip watchout;
    public float health = 8;
    public float spood = 100;
    /// <summary>
    /// Shows each intro text in turn (1 s, 2 s, 2 s) before arming the first charge, so the boss
    /// does not move until about 5 seconds after the scene starts.
    /// </summary>
    public virtual IEnumerator Start()
    {
        Text joined = GameObject.Find("orton joined").GetComponent<Text>();
        joined.enabled = true;
        yield return new WaitForSeconds(1);
        joined.enabled = false;
        AudioSource audioo = GetComponent<AudioSource>();
        audioo.Play();
        Text rdy = GameObject.Find("getreadyfor").GetComponent<Text>();
        rdy.enabled = true;
        yield return new WaitForSeconds(2);
        rdy.enabled = false;
        Text m9 = GameObject.Find("uwotm9").GetComponent<Text>();
        m9.enabled = true;
        yield return new WaitForSeconds(2);
        m9.enabled = false;
        rko();
        GetComponent<SpriteRenderer>().sprite = rkeh;
        Vector3 scale = transform.localScale;
        // A negative x scale mirrors the sprite horizontally.
        scale.x = -1.225929f;
        transform.localScale = scale;
        GameObject.Find("Right").GetComponent<Image>().enabled = true;
        GameObject.Find("Left").GetComponent<Image>().enabled = true;
        GameObject.Find("Jump").GetComponent<Image>().enabled = true;
        GameObject.Find("randyhealth").GetComponent<Image>().enabled = true;
    }
    /// <summary>
    /// Picks a spawn point and a scope position from rkonum, then arms the charge. The checks are
    /// not exclusive, so a later matching block wins: for rkonum 2, the first block sets (11, 5.4)
    /// and the second overrides it with (9, 3.2). For the default of -1 no block matches, so the
    /// boss keeps its position but still charges.
    /// </summary>
    public virtual void rko()
    {
        if (rkonum == 1 || rkonum == 2 || rkonum == 0)
        {
            transform.position = new Vector3(11, 5.4f, transform.position.z);
            GameObject.Find("Quickscope 1").GetComponent<RectTransform>().anchoredPosition = new Vector2(-80, 42.72f);
        }
        if (rkonum == 2 || rkonum == 3)
        {
            transform.position = new Vector3(9, 3.2f, transform.position.z);
            GameObject.Find("Quickscope 1").GetComponent<RectTransform>().anchoredPosition = new Vector2(-213.22f, 97);
        }
        if (rkonum == 4 || rkonum == 5)
        {
            transform.position = new Vector3(12, 7.4f, transform.position.z);
            GameObject.Find("Quickscope 1").GetComponent<RectTransform>().anchoredPosition = new Vector2(244, 97);
        }
        if (rkonum == 6 || rkonum == 7)
        {
            transform.position = new Vector3(9, 2, transform.position.z);
            GameObject.Find("Quickscope 1").GetComponent<RectTransform>().anchoredPosition = new Vector2(89, -151);
        }
        if (rkonum == 8 || rkonum == 9)
        {
            transform.position = new Vector3(8, 8.4f, transform.position.z);
            GameObject.Find("Quickscope 1").GetComponent<RectTransform>().anchoredPosition = new Vector2(89, -151);
        }
        if (rkonum == 10 || rkonum == 11)
        {
            transform.position = new Vector3(11, 5.4f, transform.position.z);
            GameObject.Find("Quickscope 1").GetComponent<RectTransform>().anchoredPosition = new Vector2(-186.79f, 25.7f);
        }
        if (rkonum == 12 || rkonum == 13)
        {
            transform.position = new Vector3(9, 5.4f, transform.position.z);
            GameObject.Find("Quickscope 1").GetComponent<RectTransform>().anchoredPosition = new Vector2(244, 97);
        }
        // Zero gravity keeps the boss on a straight MoveTowards path instead of falling.
        GetComponent<Rigidbody2D>().gravityScale = 0;
        AudioSource audioo = GetComponent<AudioSource>();
        rkoing = true;
        audioo.clip = watchout;
        audioo.Play();
    }
    public virtual void Update()
    {
        if (warenabled == true)
        {
            // When rkonum is 14 or more, the charge, health bar and scope logic all stop, which
            // matches the last spawn pair, 12 and 13.
            if (rkonum < 14)
            {
                if (rkoing == true)
                {
                    if (loserko == true)
                    {
                        // Once the knockout has started, this pins the boss just left of and below
                        // the target on every frame.
                        transform.position = new Vector3(target.position.x - 1.5f, target.position.y - 1, transform.position.z);

                        Quaternion rot = transform.rotation;
                        // Writes the quaternion's raw z component, not an Euler angle.
                        rot.z = 0;
                        transform.rotation = rot;
                        GameObject.Find("Spooky player").GetComponent<Animator>().enabled = false;
                        GameObject.Find("Spooky player").GetComponent<SpriteRenderer>().sprite = rkood;
                        Vector2 size = GameObject.Find("Spooky player").GetComponent<BoxCollider2D>().size;
                        size.y = 0.6f;
                        GameObject.Find("Spooky player").GetComponent<BoxCollider2D>().size = size;
                        // Pushes the player leftward every frame while the knockout lasts.
                        // Multiplying by timeScale stops the push when the game is paused.
                        GameObject.Find("Spooky player").GetComponent<Rigidbody2D>().AddForce(-Vector2.right * spood * Time.timeScale);
                        // The death flag keeps one knockout coroutine going: dee clears it as it
                        // starts.
                        if (death == true) StartCoroutine(dee());
                    }
                    // Moves at most speed units per frame, scaled by timeScale, so the step size
                    // does not depend on deltaTime.
                    transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.timeScale);
                }
                Vector3 bar = GameObject.Find("randyhealth").transform.localScale;
                // The health bar's width is the raw health value, so the default of 8 gives x
                // scale 8.
                bar.x = health;
                GameObject.Find("randyhealth").transform.localScale = bar;
                // The scope warning appears once the boss is within 5.8 units to the right of the
                // player's x.
                if (transform.position.x <= GameObject.Find("Spooky player").transform.position.x + 5.8f && rkoing == true)    GameObject.Find("Quickscope 1").GetComponent<Image>().enabled = true;
                // Crossing the player's x starts the knockout unless rerkot is set.
                if (transform.position.x <= GameObject.Find("Spooky player").transform.position.x && rerkot == false && rkoing == true)
                {
                    loserko = true;
                    GameObject.Find("Quickscope 1").GetComponent<Image>().enabled = false;
                }
            }
            // Runs every frame, but appearsnoop clears warenabled before its first yield, so only
            // one finale starts.
            if (health <= 0) StartCoroutine(appearsnoop());
            if (startsnoop == true) GameObject.Find("Snoop").transform.Translate(Vector3.right * loomyspeed * Time.timeScale);
        }
    }
    /// <summary>
    /// Makes the body kinematic for 0.1 s, advances to the next spawn pair, then charges again.
    /// </summary>
    public virtual IEnumerator rerko()
    {
        GetComponent<Rigidbody2D>().isKinematic = true;
        yield return new WaitForSeconds(0.1f);
        rkonum = rkonum + 1;
        GetComponent<Rigidbody2D>().isKinematic = false;
        rko();
    }
    public virtual IEnumerator dee()
    {
        // Cleared before the wait so that the Update calls in the next second do not start a
        // second kill.
        death = false;
        yield return new WaitForSeconds(1);
        GameObject.Find("Spooky player").GetComponent<Player>().Die();
    }
    public virtual IEnumerator appearsnoop()
    {
        warenabled = false;
        AudioSource audioo = GetComponent<AudioSource>();
        AudioSource audioo2 = GameObject.Find("explosion").GetComponent<AudioSource>();
        // Mutes the boss's own audio so the explosion clip is heard on its own.
        audioo.volume = 0;
        Text joined = GameObject.Find("snoop joined").GetComponent<Text>();
        joined.enabled = true;
        yield return new WaitForSeconds(1);
        joined.enabled = false;
        GameObject.Find("Snoop").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("snoper").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1);
        GameObject.Find("lennygrenade").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("lennymator").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1);
        audioo2.Play();
        GameObject.Find("explosion").GetComponent<Animator>().enabled = true;
        GameObject.Find("lennygrenade").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("explosion").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(2);
        Destroy(GameObject.Find("lennymator"));
        // Starts the level-end coroutine on the lvl5end object, then destroys Snoop 0.2 s later.
        StartCoroutine(GameObject.Find("lvl5end").GetComponent<lvl5end>().end());
        yield return new WaitForSeconds(0.2f);
        Destroy(GameObject.Find("Snoop"));
    }
}
