using UnityEngine;

public class faildmissiononcollide : MonoBehaviour {


	public GAMEStates states;
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// The mission fails when an object tagged "HeartDear" touches this one.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if (col.collider.tag == "HeartDear") 
		{
			
		states.isfailed();
			
			
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
