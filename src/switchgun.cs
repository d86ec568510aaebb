using UnityEngine;

/// <summary>
/// Forwards UI button calls to GunHanddle. zooming only logs.
/// </summary>
public class switchgun : MonoBehaviour {


	public GunHanddle gunHanddle;


	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}

	public void gunchange()
	{

		print ("kkk");
		gunHanddle.SwitchGun();

	}

	public void fire()
	{
		
		print ("fire");
		gunHanddle.Shoot();
		
	}
	
	
	public void zoom()
	{
		
		print ("fire");
		gunHanddle.Zoom();
		
	}


	public void zooming()
	{
		
		print ("zzzzzzzzzzzzzzzzz");
		
	}
}
