using UnityEngine;

public class test : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Logs a hit from anything tagged "Heart". No game state changes.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		
		if (col.collider.tag == "Heart") 
		{
			
			print ("success");
			
						
			
		}
		
	}


	public void Reset(){




	}
}
