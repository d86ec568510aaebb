using UnityEngine;

public class Oncollissionbullet : MonoBehaviour {
	public GameObject blast;



	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Only a collider named "Terrain" triggers the blast. The projectile then destroys itself, so
	/// each projectile makes at most one blast.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if (col.collider.name == "Terrain") 
		{
			
			print ("nnn");

			Instantiate(blast,transform.position,transform.rotation);
			Destroy(gameObject);
		}
		
	}


	
	// Update is called once per frame
	void Update () {
	
	}
}
