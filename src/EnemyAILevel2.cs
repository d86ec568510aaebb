/*
 * Steers this object toward the object tagged ReachedPoint, which is found once in Start. Every
 * frame starts a coroutine. Two seconds later, that coroutine turns the object to face the target.
 * While the object is farther than maxdistance, it also moves forward at moveSpeed and plays the
 * run clip.
 */
using UnityEngine;
using System.Collections;
 
public class EnemyAILevel2 : MonoBehaviour {
	public AnimationClip run;
	public Transform target;
	public Transform target1;
	public int moveSpeed;
	public int rotationSpeed;
	public int maxdistance;
	
	private Transform myTransform;                                  
 
	void  Awake (){
		myTransform = transform;
	}
	
	
	// Use this for initialization
	void  Start (){
		// Both target fields end up pointing at the same Transform.
		target1 = GameObject.FindWithTag("ReachedPoint").transform;
		target=target1;   
	}
	
	// Update is called once per frame
	void  Update (){
		
		Debug.DrawLine (target.position, myTransform.position, Color.red);
	    // Disabling this component stops new coroutines from starting, but coroutines already
	    // started still run their step.
	    StartCoroutine("wait2sec");             
	}


   IEnumerator wait2sec()
    {
        yield return new WaitForSeconds(2);
		transform.LookAt(target1);	
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, 
		                                        Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed*Time.deltaTime);        
		
	
		if(Vector3.Distance (target.position, myTransform.position) > maxdistance)
		{
			myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;	
			GetComponent<Animation> ().CrossFade (run.name);  
		}
		
    }

}
