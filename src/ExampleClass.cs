/*
 * Moves the object forward 5 units per second and casts a 3-unit ray ahead from 1 unit above its
 * position; when the ray hits an object named "bond", it turns 180 degrees about Y.
 */
using UnityEngine;

public class ExampleClass : MonoBehaviour {
    Ray ray;
    RaycastHit hit;
	// Update is called once per frame
	void Update () {
       transform.Translate(0, 0,5 * Time.deltaTime);
       Vector3 m_Forward = transform.TransformDirection(Vector3.forward);
	   // Subtracting (0,-1,0) adds 1 to y, so an object at (0,0,0) casts from (0,1,0).
	   if (Physics.Raycast(((transform.position -new Vector3(0,-1,0))),m_Forward,out hit , 3))
		{
            if (hit.collider.name == "bond")
            {
                // Subtracting 180 from the yaw reverses the heading, so later rays point away from
                // the object it hit.
                transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y - 180, transform.localEulerAngles.z);
            }
            
			Debug.DrawLine ((transform.position -new Vector3(0,-1,0)), hit.point, Color.red);
		}
		
          
    
	
	}
}
