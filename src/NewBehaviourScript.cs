using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	public AnimationClip die;
	public GameObject animteobj;

	// Use this for initialization
	void Start () {


	}

	/// <summary>
	/// One bullet hit on this collider plays the die clip on animteobj and stops its EnemyAI.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{

		if (col.collider.tag == "Bullet") {
					
			print ("heart");
			animteobj.GetComponent<Animation>().CrossFade(die.name);

			animteobj.GetComponent<EnemyAI>().enabled=false;
		}

	}
	
	// Update is called once per frame
	void Update () {


	}


}
