/*
 * Drives the gun HUD. Each frame it switches Gun off once Gun.j reaches 5. On a press it raycasts
 * through the UI camera and reacts to buttons by collider name. Reload turns Gun back on and sets
 * the shared isreload flag. Thermal works once and shows a scaling overlay. Two timed coroutines
 * then turn the heart markers, the blind screen and a green tint on and later off.
 */
using UnityEngine;
using System.Collections;

public class gunc : MonoBehaviour {

	private GunHanddle gunHanddle;

	public Transform changetxcher1;
	public Transform changetxcher2;
	public Transform changetxcher3;

	
	Ray ray;
	RaycastHit hit;
	public Camera uicam;

	public camopos campos;

	public GameObject cammove;

	public GameObject blindscreen;

	public GameObject Heart1;
	public GameObject Heart2;
	public GameObject Heart3;

	/// <summary>
	/// Thermal guard: 1 allows the single thermal activation, after which it becomes 2 and is never
	/// reset here.
	/// </summary>
	public int i=1;

	/// <summary>
	/// Static, so other scripts can read it; Start sets it false and the first Reload press sets it
	/// true.
	/// </summary>
	public static bool isreload;

	void Start () {

				isreload = false;

	}

	void Update() {
	
	
		// At Gun.j of 5 or more Gun is switched off and Gun.j and Gun.k are zeroed, so this branch
		// runs once and then again only when Gun.j climbs back to 5.
		if (Gun.j >= 5) 
		{


			GetComponent<Gun>().enabled=false;

			print ("ok");
			Gun.j=0;
			Gun.k=0;


		}

				ray = uicam.ScreenPointToRay (Input.mousePosition);
		
				if (Physics.Raycast (ray, out hit)) {
			
						
			if(Input.GetMouseButtonDown(0))
			{
				
				
				
				
				
				
				
				if(hit.collider.name=="Reload")
				{
					print ("kk");

					GetComponent<Gun>().enabled=true;

					isreload=true;
					
					Gun.j=0;
					Gun.k=5;
					
				}
				

				if(hit.collider.name=="zoom")
				{
					print ("zoom");
					
				}
				
				
				
				
				if(hit.collider.name=="fire")
				{
					print ("fire");
					
					
					
				}


				if (hit.collider.name == "Thermal" && i==1) {

					cammove.SetActive (true);
					
					cammove.GetComponent<TweenScale>().enabled=true;

					// Both timers start together: at 2 s wait swaps the overlay for the hearts,
					// blind screen and green tint, and at 10 s waitofscreen hides them again.
					StartCoroutine ("wait");
					
					StartCoroutine ("waitofscreen");
					i=2;

				}
				
				
				
			
			}


	}


	}



	IEnumerator wait()
	{

		yield return new WaitForSeconds(2);

		
		Heart1.SetActive (true);
		Heart2.SetActive (true);
		Heart3.SetActive (true);

		blindscreen.SetActive (true);
		changetxcher1.GetComponent<Renderer>().materials[0].color = Color.green;;
		changetxcher2.GetComponent<Renderer>().materials[0].color = Color.green;
		changetxcher3.GetComponent<Renderer>().materials[0].color = Color.green;
		
		cammove.SetActive (false);
		cammove.GetComponent<TweenScale>().enabled=false;

		

	}

	
	IEnumerator waitofscreen()
	{
		
		
		
		yield return new WaitForSeconds(10);
		
		blindscreen.SetActive (false);
		
		cammove.SetActive (false);
		
		Heart1.SetActive (false);
		Heart2.SetActive (false);
		Heart3.SetActive (false);

		// Gray, not the color the meshes had before, is what the three renderers end with after
		// the thermal view.
		changetxcher1.GetComponent<Renderer>().materials[0].color = Color.gray;
		changetxcher2.GetComponent<Renderer>().materials[0].color = Color.gray;
		changetxcher3.GetComponent<Renderer>().materials[0].color = Color.gray;
		
		
		cammove.GetComponent<TweenScale>().enabled=false;
		
		

		
		
		
		
		
		
		
		
	}


}
