/*
 * Nudges the object sideways when a new touch lands on the Left or Right collider, raycasting from
 * the UI camera through the pointer position.
 */
using UnityEngine;

public class playermov : MonoBehaviour {


	public float speed;
	
	Ray ray;
	RaycastHit hit;
	public Camera uicam;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
		ray = uicam.ScreenPointToRay (Input.mousePosition);

		// All must hold in the same frame: a raycast hit, a mouse-button press and at least one
		// touch whose first phase is Began.
		if (Physics.Raycast (ray, out hit) && Input.GetMouseButtonDown(0) && Input.touchCount > 0) {

						if (Input.GetTouch (0).phase==TouchPhase.Began) {
							
							
							if (hit.collider.name == "Left") {
							
									// Moves speed × 2 × deltaTime once per tap; at speed 5 and 60
									// fps that is about 0.17 units.
									transform.position -= Vector3.right * speed * 2 * Time.deltaTime;
							}
			
							if (hit.collider.name == "Right") {
			
									transform.position += Vector3.right * speed * 2 * Time.deltaTime;
							}
			
			
						}
			
				}
	

	}
}
