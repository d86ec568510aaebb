/*
 * Records the transform's local scale at start, and cahngescale overwrites that record with the
 * current scale.
 */
using UnityEngine;

public class NewBehaviourScript1 : MonoBehaviour {




	
	private Vector3 defpos;
	private Vector3 defscale;
	private Vector3 defrotation;
	
	void Start () {
		
		
		
		defscale =transform.localScale ;
	}
	
	void Update () {
		
	}
	
	public void cahngescale()
	{
		
		
		defscale=transform.localScale;	
		
	}

}
