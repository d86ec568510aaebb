using UnityEngine;

public class ggg : MonoBehaviour {

	public AnimationClip die;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Pressing P plays the die clip on this object's Animation.
		if(Input.GetKeyDown(KeyCode.P))
	{
		
		GetComponent<Animation>().CrossFade(die.name);
		
	}

	}
}
