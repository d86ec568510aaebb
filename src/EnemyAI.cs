/*
 * Drives an enemy that either walks toward target2 or, while FPSInputController.isShot is true,
 * plays a hit animation and runs toward target after a delay. Start sets target and target1 to the
 * first object tagged ReachedPoint. Walking uses a fixed 1 unit per second and switches to idle
 * within maxdistance. ButtonsRaycasting halts the enemy by disabling this component, which stops
 * Update and makes pending run steps exit.
 */
using UnityEngine;
using System.Collections;


public class EnemyAI : MonoBehaviour {
	
	public AnimationClip walk;
	public AnimationClip run;
	public AnimationClip gethit;
    public AnimationClip idle;

    public Transform target; 
    public Transform target1; 
    /// <summary>
    /// Update reads target2 on every unshot frame and nothing here assigns it, so it must be set
    /// from outside.
    /// </summary>
    public Transform target2;   
    /// <summary>
    /// Used only by the delayed run step; walking ignores it.
    /// </summary>
    public int moveSpeed;
    public int rotationSpeed;
    public int maxdistance;
    private Transform myTransform;
    void Awake()
    {
          myTransform = transform; 
    }
		
		void Start () {
		  target1 = GameObject.FindWithTag("ReachedPoint").transform;
          target = target1;
		}
	
		void Update ()
        {
            Debug.DrawLine(target.position, myTransform.position, Color.red);
             
		  if (FPSInputController.isShot == true)
          {
              GetComponent<Animation>().CrossFade("getHit", 3f);
              // Starts a new coroutine every frame isShot stays true. Each one applies a single
              // frame's run step after its delay, unless the script has been disabled (paused or
              // killed) by then.
              StartCoroutine("wait2sec");
          }
          else
          {
             
              transform.LookAt(target2);   
              myTransform.rotation = Quaternion.Slerp(myTransform.rotation,Quaternion.LookRotation(target2.position - myTransform.position), rotationSpeed * Time.deltaTime);
              if (Vector3.Distance(target2.position, myTransform.position) > maxdistance)
              {
                  // Moves 1 unit per second whatever moveSpeed is; at 60 fps that is about 0.017
                  // units per frame.
                  myTransform.position += myTransform.forward * 1 * Time.deltaTime;
                  GetComponent<Animation>().CrossFade(walk.name);      
              }
              else
              {
                  GetComponent<Animation>().CrossFade(idle.name);
              }

              
          }

        }
		
     /// <summary>
     /// Each run applies a single step after 2 seconds, using that frame's deltaTime. With
     /// moveSpeed 6 at 60 fps, one step moves about 0.1 units.
     /// </summary>
     IEnumerator wait2sec()
    {
        yield return new WaitForSeconds(2);
        if (!enabled) yield break;
        // LookAt uses target1 while the rotation and distance use target; Start makes them the
        // same object.
        transform.LookAt(target1);
        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
        if (Vector3.Distance(target.position, myTransform.position) > maxdistance)
        {
            myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
            GetComponent<Animation>().CrossFade(run.name);      
        }

    }

     
}
