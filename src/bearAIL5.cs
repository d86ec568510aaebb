using UnityEngine;
using System.Collections;

/// <summary>
/// Animal behaviour. It idles until FPSInputController.isShot is set. After a delay it turns toward
/// the player, closes in, and attacks once within maxdistance.
/// </summary>
public class bearAIL5 : MonoBehaviour {
	
	public AnimationClip idle;

	public AnimationClip run;
	
	public AnimationClip gethit;

	public GameObject bloodscreen;

	
	public  Transform target;
	public Transform target1;
	public Transform target2;

	
	public int moveSpeed;
	public int rotationSpeed;
	public int maxdistance;
	
	public GAMEStates states;
	
	
	private Transform myTransform; 
	private bool attacked;
	
	
	void Awake()
	{
		myTransform = transform; 
		
	}


	void Start () {
	
		
		
		// The Player-tagged object replaces any target1 set in the inspector, and target follows
		// it.
		target1= GameObject.FindWithTag("Player").transform;

		target = target1;
		

		
	}
	
	void Update () {

		
		
		
		Debug.DrawLine(target.position, myTransform.position, Color.red);
		
		

		// While isShot stays true, a new wait2sec starts every frame. Each chase step therefore
		// runs two seconds after the frame that queued it, if the script is still enabled then.
		if(FPSInputController.isShot==true)
		{
			GetComponent<Animation>().CrossFade("2LegsRoar", 3f);
			StartCoroutine ("wait2sec");
		}
		else{
			
			GetComponent<Animation>().CrossFade(idle.name);
		}
	
	}
	

	

	IEnumerator wait2sec()
	{
		
		yield return new WaitForSeconds(2);
		if (!enabled) yield break;
		
		
		transform.LookAt (target1);

		
		
		// Each coroutine run applies one frame's worth of turning and movement, scaled by the
		// deltaTime of the frame in which it resumes.
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
		
		if (Vector3.Distance(target.position, myTransform.position) > maxdistance)
		{
			
			myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			

			
			GetComponent<Animation>().CrossFade(run.name);
			
			
		}
		else{
			
			
			// The attack clip is chosen by the exact GameObject name. Any other name plays no
			// attack, but the game still ends.
			if(transform.name=="BEAR")
			{
				GetComponent<Animation>().CrossFade("2LegsClawsAttackL", 0.3f);
			}
			
			
			if(transform.name=="Wolf")
			{
				GetComponent<Animation>().CrossFade("standBite", 0.3f);
			}
			
			
			
			if(transform.name=="Boar")
			{
				GetComponent<Animation>().CrossFade("attack2", 0.3f);
			}
			
			
			
			if(transform.name=="Deer")
			{
				GetComponent<Animation>().CrossFade("hornAttack1", 0.3f);
			}
			
			
			// Kinematic stops physics from moving the animal while it attacks.
			transform.GetComponent<Rigidbody>().isKinematic=true;
			
			
			// On the first attack only, the blood screen appears after 2 s. After 3 s it hides again
			// and the mission fails.
			if (!attacked) {
				attacked = true;
				StartCoroutine ("GameOverByAttack",2f);
			
				StartCoroutine ("GameOverByAttack111",2f);
			}
			
			
			
		}
		
		
		
	}

	IEnumerator GameOverByAttack()
	{
		
		
		
		yield return new WaitForSeconds(2);
		
		bloodscreen.SetActive (true);
		
	}


	IEnumerator GameOverByAttack111()
	{
		
		
		
		yield return new WaitForSeconds(3);
		
		
		bloodscreen.SetActive (false);
		
		states.isfailed ();
		
	}



}
