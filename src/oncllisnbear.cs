/*
 * Controls a bear-type enemy's death and its pauses after bomb drops. Bullet hits add to the
 * static num shared by all instances. The second counted hit switches off bearAIL5, adds a kill to
 * GAMEStates and marks this bear stopped. A static heartshot count of at least one plays the die
 * clip instead. Bomb drops through BombRelease pause bearAIL5 on timers that skip once the bear is
 * dead.
 */
using UnityEngine;
using System.Collections;

public class oncllisnbear : MonoBehaviour {
	
	
	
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
		
		// Every instance zeroes the shared count, so a bear that starts later discards hits
		// already counted on others.
		num = 0;
		
		ab = 1;
		
	}
	
	void OnCollisionEnter(Collision col)
	{
		
		if (col.collider.tag == "Bullet" && !isstop) {
			
			print ("success");
			
			num++;
			
			
			// A kill by hits disables bearAIL5 but plays no die clip and leaves ab at 1, so a
			// later heartshot still runs the die branch in Update.
			if (num >= 2) 
			{
				
				print ("killed");
				
				GetComponent<bearAIL5>().enabled=false;
				
				GAMEStates.killedEnimies++;
				isstop = true;
				
				
				
				
				num=0;
				
			}
			
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// ab goes from 1 to 2, so this heartshot death runs once per bear.
		if (ab == 1 && AS_Bullet.heartshot >= 1) {
			
			print ("heartshot1");
			
			GetComponent<Animation>().CrossFade(die.name);
			
			GetComponent<bearAIL5>().enabled=false;
			
			ab=2;
			
		}
		
		
		
		ray = uicam.ScreenPointToRay (Input.mousePosition);
		
		if (Physics.Raycast (ray, out hit)) {
			
			
			if(Input.GetMouseButtonDown(0) && i < totalbamb && hit.collider.name=="BombRelease")
			{
				
				print ("good");
				
				bombb.GetComponent<bomb>().instantiatebomb();
				
				// bearAIL5 is off from 1 s to 5 s after each drop, and stays off once the bear has died.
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
		
		GetComponent<bearAIL5>().enabled=true;
		
	}
	
	
	IEnumerator wait2sec()
	{
		
		
		
		yield return new WaitForSeconds(1);
		if (isstop || ab == 2) yield break;
		
		
		print ("good");
		
		GetComponent<Animation>().CrossFade(idle.name);
		
		GetComponent<bearAIL5>().enabled=false;
		
	}
	
}
