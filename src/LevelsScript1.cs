/*
 * Runs the level-select screen. On start it unlocks level buttons up to the saved progress value.
 * Each frame it raycasts from the main camera through the pointer. A press tints the hit button
 * gray and a release tints it white again. On release it also loads the scene whose name matches
 * the hit collider's name. Escape returns to the menu.
 */
using UnityEngine;

public class LevelsScript1 : MonoBehaviour
{

	/// <summary>
	/// Level buttons in order; index i is tinted white and made clickable when i is at most the
	/// saved "opl" value.
	/// </summary>
	public GameObject[] levels;


	Ray ray;
	RaycastHit hit;

	void Start()
	{
		
		// The bound is inclusive, so an "opl" of 0 (the value returned when the key is unset)
		// still unlocks levels[0], and 2 unlocks entries 0, 1 and 2; the saved value must stay
		// below levels.Length.
		for (int unlocked = PlayerPrefs.GetInt("opl"), i = 0; i <= unlocked; i++) {
		
			levels[i].GetComponent<SpriteRenderer>().color = Color.white;
			// Enabling the BoxCollider is what lets the raycast in Update hit this button.
			levels[i].GetComponent<BoxCollider>().enabled=true;
		
		}

	}

	void Update()
	{

		if (Input.GetKeyDown(KeyCode.Escape)) {

			Application.LoadLevel("menuscene");
		}

		ray=Camera.main.ScreenPointToRay(Input.mousePosition);

		if (Physics.Raycast (ray, out hit)) {
			if (Input.GetMouseButtonUp (0)) {

				ButtonSelector(hit.collider.name,false);
				if(hit.collider.name=="1")
				{

					Application.LoadLevel("Level1");
				}
				if(hit.collider.name=="2")
				{
					
					Application.LoadLevel("Level 2");
				}
				if(hit.collider.name=="3")
				{
					
					Application.LoadLevel("Level 3");
				}
				if(hit.collider.name=="4")
				{
					
					Application.LoadLevel("Level 4");
				}

				if(hit.collider.name=="5")
				{
					
					Application.LoadLevel("Level 5");
				}
				if(hit.collider.name=="6")
				{
					
					Application.LoadLevel("Level 6");
				}
				if(hit.collider.name=="7")
				{
					
					Application.LoadLevel("Level 7");
				}
				if(hit.collider.name=="8")
				{
					
					Application.LoadLevel("Level 8");
				}
				if(hit.collider.name=="9")
				{
					
					Application.LoadLevel("Level 9");
				}

				if(hit.collider.name=="10")
				{
					
					Application.LoadLevel("Level 10");
				}


				if(hit.collider.name=="back")
				{
					
					Application.LoadLevel("MenuScene");
				}

				// Swaps the background for the loading overlay; Transform.Find with a plain name
				// looks only at direct children, so both must sit directly under this object.
				this.transform.Find("bg").gameObject.SetActive (false);
				this.transform.Find("loading").gameObject.SetActive (true);


			}
			
			// The press darkens the button; the release branch above restores its white tint.
			if (Input.GetMouseButtonDown (0)) {
				
				ButtonSelector(hit.collider.name,true);
			}

	}
}


	/// <summary>
	/// Tints the object with this name: gray while pressed, white on release. The object
	/// must have a SpriteRenderer.
	/// </summary>
	void ButtonSelector(string buttonName,bool pressed)
	{
		var sprite=GameObject.Find (buttonName).GetComponent<SpriteRenderer> ();

		if (pressed==true) {
			sprite.color=Color.gray;
		} else {
			sprite.color=Color.white;
		}

		
	}



}
