/*
 * Lets the player release bombs by left-clicking a collider named BombRelease, seen through uicam,
 * up to totalbamb times. Each release calls instantiatebomb on the bombb object's bomb component
 * and schedules two coroutines. After one second, this object plays the idle clip and its
 * EnemyAILevel2 is disabled. After five seconds, it plays the walk clip and the component is
 * re-enabled.
 */
using UnityEngine;
using System.Collections;

public class oncllisnL2 : MonoBehaviour 
{
	public int ab;
	
    public  GameObject bombb;
	public int totalbamb;
	/// <summary>
	/// Number of releases so far, checked against totalbamb before each release.
	/// </summary>
	public int i;
		public int n;

	
		public Camera uicam;
	public AnimationClip idle;
	public AnimationClip walk;

	 public bool isstop;
	public static int num;
	RaycastHit hit;
	 Ray ray ;

	void Start()
	{
		isstop = false;
		num =0;
		ab=1;
	}
	void OnCollisionEnter(Collision col) 
	{
	 }
	 
	// Update is called once per frame
	void Update () 
	{
		
		ray = uicam.ScreenPointToRay(Input.mousePosition);
		
	 
			
		if(Physics.Raycast(ray, out hit))
		{
		if (Input.GetMouseButtonDown(0))
		{
			  if(i<totalbamb && hit.collider.name == "BombRelease")
				{
					 print ("good");
				  	   bombb.GetComponent<bomb>().instantiatebomb();
					   StartCoroutine("wait2sec");
					   StartCoroutine("wait");
				  	   i =i+1;					
			    }
			}
		
		}
	
	}
	
	    void FixedUpdate() 
	 {
		
		 
	 }
	 
	
	 IEnumerator wait()
    {
        yield return new WaitForSeconds(5);
		print ("restart");
			GetComponent<Animation> ().CrossFade (walk.name);
			gameObject.GetComponent<EnemyAILevel2>().enabled = true;
	}
	
	 IEnumerator wait2sec()
    {
         yield return new WaitForSeconds(1);
		print ("stop");
	
			GetComponent<Animation> ().CrossFade (idle.name);
			gameObject.GetComponent<EnemyAILevel2>().enabled = false;
	}
}
