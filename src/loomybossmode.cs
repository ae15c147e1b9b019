using UnityEngine;
using UnityEngine.UI;

public class loomybossmode : MonoBehaviour {
    public float health;
    public float loomyspeed;
    // Use this for initialization
    public loomybossmode()
    {
        health = 50;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (!(health <= 0))
        {
            // Moves right, the opposite of loomyboss, at the same timeScale-scaled rate.
            transform.Translate(Vector3.right * loomyspeed * Time.timeScale);


        }
    }
}
