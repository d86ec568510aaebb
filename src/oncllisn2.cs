using UnityEngine;
using System.Collections;

/// <summary>
/// Same as oncllisn1, but the instant kill in Update reacts to heartshot2.
/// </summary>
public class oncllisn2 : MonoBehaviour {
	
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
		

		if (AS_Bullet.heartshot >= 1) {
			
			print ("heartshot1");
			
			GetComponent<Animation> ().CrossFade (die.name);
			GetComponent<EnemyAI> ().enabled = false;
			ab = 2;
			
		}

	}
	
	/// <summary>
	/// The shared static num means two hits across all instances of this class trigger a kill,
	/// which then resets the count. An instance killed by hits (isstop) counts no more hits.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		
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
		
		// ab guards the heart-shot death so it runs once.
		if (ab == 1 && AS_Bullet.heartshot2 >= 1) {
			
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
				
				// Idle with AI off after 1 s, AI back with walk after 5 s, unless it has died.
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
