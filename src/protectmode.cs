/*
 * Each frame, tracks two bosses, "loomynartyboss" (loomyboss) and "loomynartyboss1"
 * (loomybossmode), using the same rules for each. At 1 health, a boss's matching collider is
 * disabled. While its flag is set, a boss's bar is shown and its width follows health / 10. At 0
 * health, that boss's bar is hidden again. When the player's curHealth is 0, it shows the
 * loomiesrekt count and the stored high score.
 */
using UnityEngine;
using UnityEngine.UI;

public class protectmode : MonoBehaviour {

	public bool healthbar;
	public bool healthbar2;
	public int highscore;
	
	// Update is called once per frame
	public virtual void Update () {
	if (GameObject.Find("loomynartyboss").GetComponent<loomyboss>().health == 1){
			GameObject.Find ("collider").GetComponent<BoxCollider2D> ().enabled = false;
		}


		if(GameObject.Find ("loomynartyboss1").GetComponent<loomybossmode>().health == 1){
			GameObject.Find ("collider1").GetComponent<BoxCollider2D> ().enabled = false;
		}



		if (healthbar) {
			GameObject.Find ("healthbar").GetComponent<Image> ().enabled = true;
			Vector3 scale = GameObject.Find ("healthbar").transform.localScale;
			scale.x = GameObject.Find ("loomynartyboss").GetComponent<loomyboss> ().health / 10;
			GameObject.Find ("healthbar").transform.localScale = scale;
		}

		if (healthbar2) {
			// Each frame this enables healthbar2, so it runs before the 0-health check below,
			// which hides it again within the same frame.
			GameObject.Find ("healthbar2").GetComponent<Image> ().enabled = true;
			Vector3 scale = GameObject.Find ("healthbar2").transform.localScale;
			scale.x = GameObject.Find ("loomynartyboss1").GetComponent<loomybossmode> ().health / 10;
			GameObject.Find ("healthbar2").transform.localScale = scale;
		}


		if(GameObject.Find ("loomynartyboss").GetComponent<loomyboss>().health == 0){
			GameObject.Find("healthbar").GetComponent<Image>().enabled = false;
		}
		if(GameObject.Find ("loomynartyboss1").GetComponent<loomybossmode>().health == 0){
			GameObject.Find("healthbar2").GetComponent<Image>().enabled = false;
		}

		// Reads the high score from PlayerPrefs every frame, using key "highscoreloomy" and a
		// default of 0 when nothing has been saved.
		highscore = PlayerPrefs.GetInt("highscoreloomy", 0);


		// Only an exact 0 curHealth shows the summary texts; they are refreshed every frame from
		// then on.
		if (GameObject.Find ("Spooky player").GetComponent<Player> ().curHealth == 0) {
			GameObject.Find ("totalrekt").GetComponent<Text> ().enabled = true;
			GameObject.Find ("totalrekt").GetComponent<Text> ().text = " total loominarties rekt : " + GameObject.Find ("loomiesloomied").GetComponent<loomiesrekt> ().lo;
			GameObject.Find ("highscore").GetComponent<Text> ().enabled = true;
			GameObject.Find ("highscore").GetComponent<Text> ().text = " highest score : " + highscore;
		}
	}
}
