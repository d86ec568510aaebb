/*
 * Lets the player drop a limited number of bombs and briefly halts this enemy after each one. A
 * press that raycasts onto BombRelease through the UI camera, while i is below totalbamb, calls
 * the bomb script on bombb. It also starts two timers: after 1 s EnemyAI is disabled with the idle
 * clip, and after 5 s it is enabled again.
 */
using UnityEngine;
using System.Collections;

public class oncllisn : MonoBehaviour {



	public AnimationClip die;
	public AnimationClip idle;
	public AnimationClip walk;


	public GameObject bombb;

	public int totalbamb;

	public int	i;
	public int n;
	public bool isstop;

	public GameObject enemyins;


		Ray ray;
	public int ab;
		RaycastHit hit;
		public Camera uicam;

	/// <summary>
	/// Static, so shared by every instance and reset to 0 by each instance's Start.
	/// </summary>
	public static int num;


	// Use this for initialization
	void Start () {

		isstop = false;

		num = 0;

		ab = 1;

	}



	
	// Update is called once per frame
	void Update () {

		ray = uicam.ScreenPointToRay (Input.mousePosition);
		
		if (Physics.Raycast (ray, out hit)) {
			
			
			if(Input.GetMouseButtonDown(0) && i < totalbamb && hit.collider.name=="BombRelease")
			{
				
				print ("good");
				
				bombb.GetComponent<bomb>().instantiatebomb();

				// Timers from separate drops overlap: drops at 0 s and 3 s disable EnemyAI at 1 s
				// and 4 s but re-enable it at 5 s, so it runs from 5 s to 8 s before the second
				// resume.
				StartCoroutine ("wait2sec");
				
				StartCoroutine ("wait");
				
				
				i++;
				
				
				
			}

		}


	}

	void FixedUpdate()
	{

	}
	
	IEnumerator wait()
	{
		
		
		
		yield return new WaitForSeconds(5);
		
		
		print ("good");
		
		GetComponent<EnemyAI>().enabled=true;
		
	}

	
	IEnumerator wait2sec()
	{
		
		
		
		yield return new WaitForSeconds(1);
		
		
		print ("good");
		
		GetComponent<Animation>().CrossFade(idle.name);
		
		GetComponent<EnemyAI>().enabled=false;
		
	}

}
