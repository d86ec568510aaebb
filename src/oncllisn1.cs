using UnityEngine;
using System.Collections;

/// <summary>
/// Bomb pause as in oncllisn, plus a two-hit kill and an instant kill on a heart shot.
/// </summary>
public class oncllisn1 : MonoBehaviour {



	private GunHanddle gunhandle;
	
	public AnimationClip die;
	public AnimationClip idle;
	public AnimationClip walk;


	public GameObject bombb;

	public int totalbamb;

	public int	i;
	public int n;
	public bool isstop;
	


	Ray ray;
	public int ab;
	RaycastHit hit;
	public Camera uicam;

	public static int num;

	// Use this for initialization
	void Start () {
		
		isstop = false;
	
		num = 0;
		
		ab = 1;


		// A heart shot already recorded before this object starts kills it at once.
		if (AS_Bullet.heartshot >= 1) {

			print ("heartshot1");
			
			GetComponent<Animation> ().CrossFade (die.name);
			GetComponent<EnemyAI> ().enabled = false;
			ab = 2;

		}

	}

	void OnCollisionEnter(Collision col)
	{
		
		// num is static, so bullet hits on any instance of this class add to one shared count. The
		// second counted hit kills whichever instance took it, counts the kill and resets num to
		// 0. An instance killed by hits (isstop) counts no more hits.
		if (col.collider.tag == "Bullet" && !isstop) {
			
			print ("success");

			num++;

			
			if (num >= 2) 
			{
				
				print (num);
				
				GetComponent<Animation>().CrossFade(die.name);
				
				
				GetComponent<EnemyAI>().enabled=false;
				
				GAMEStates.killedEnimies++;
				isstop = true;
				
				
				
				
				num=0;
				
			}
			
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {

				// ab becomes 2 so the heart-shot death is applied once, not every frame.
				if (ab == 1 && AS_Bullet.heartshot1 >= 1) {
				
						print ("heartshot2");
			
			GetComponent<Animation>().CrossFade(die.name);
			
			GetComponent<EnemyAI>().enabled=false;
			ab=2;
			
			}

	


		ray = uicam.ScreenPointToRay (Input.mousePosition);
		
		if (Physics.Raycast (ray, out hit)) {
			
			
			if(Input.GetMouseButtonDown(0) && i < totalbamb && hit.collider.name=="BombRelease")
			{
				
				print ("good");
				
				bombb.GetComponent<bomb>().instantiatebomb();
				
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
		if (isstop || ab == 2) yield break;
		
		
		print ("good");
		
		// When the pause ends the walk clip resumes along with EnemyAI, unless this enemy has died.
		GetComponent<Animation>().CrossFade(walk.name);
		
		GetComponent<EnemyAI>().enabled=true;
		
	}
	
	
	IEnumerator wait2sec()
	{
		
		
		
		yield return new WaitForSeconds(1);
		if (isstop || ab == 2) yield break;
		
		
		print ("good");
		
		GetComponent<Animation>().CrossFade(idle.name);
		
		GetComponent<EnemyAI>().enabled=false;
		
	}

}
