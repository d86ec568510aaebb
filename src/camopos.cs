/*
 * Saves the starting local scale in defscale, and cahngescale restores the transform to it.
 */
using UnityEngine;

public class camopos : MonoBehaviour {



	public	 Vector3 defscale;

	
	// Use this for initialization
	void Start () {
		
		
		
		defscale =transform.localScale ;
	}
	
	void Update () {
		
	}
	
	public void cahngescale()
	{
		
		transform.localScale=defscale;
	}

}
