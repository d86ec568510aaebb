/*
 * Counts time down while the game isn't paused and shows it as minutes, seconds and hundredths.
 * Once time reaches zero it reports failure through GAMEStates on this object.
 */
using UnityEngine;


public class timerscript : MonoBehaviour {



	public TextMesh timetext;
	public float time;

	
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {

		if (GAMEStates.ispauseActive == false) {


			time -= Time.deltaTime;
			int minutes = ((int)time) / 60;
			int seconds = ((int)time) % 60;
			// From 75.43: minutes is 1, seconds is 15, and (int)7543 % 100 is 43, shown as
			// 01:15:43.
			int milliseconds = (int)(time * 100f) % 100;

			if (time > 0) {

		

				timetext.text = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, milliseconds);
		
		
			} else {

				// Called on every unpaused frame while time is at or below zero, not only the
				// first.
				gameObject.GetComponent<GAMEStates>().isfailed ();
		
			}

		}
			
	}
}
