/*
 * Fires a bomb: instantiatebomb clones the bullet prefab at this transform, sends it along this
 * object's forward axis at 10 units per second and plays the fire clip. Terrain collisions only
 * log.
 */
using UnityEngine;

public class bomb : MonoBehaviour {


	public Rigidbody bullet;

	public AudioClip fire;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.collider.name == "Terrain") 
		{
			
			print ("nnn");
			
		
		}
		
	}

	
	public void instantiatebomb()
	{

		print ("bomd");


				Rigidbody clone;
				clone = Instantiate(bullet, transform.position, transform.rotation)  as Rigidbody;
				clone.velocity = transform.TransformDirection(Vector3.forward * 10);
		
		GetComponent<AudioSource>().PlayOneShot(fire);

	}
}
