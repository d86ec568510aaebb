using UnityEngine;

/// <summary>
/// Holds the guns; only the current gun's object is active. Zoom toggles the camera between its
/// own field of view and zoomFieldOfView.
/// </summary>
public class GunHanddle : MonoBehaviour {

	public Gun[] guns;
	public int current;

	public Camera cam;
	public float zoomFieldOfView = 20;

	float fieldOfView;
	bool zoomed;

	public void Shoot()
	{
		guns[current].Fire();
	}

	public void SwitchGun()
	{
		guns[current].gameObject.SetActive(false);
		current = (current + 1) % guns.Length;
		guns[current].gameObject.SetActive(true);
	}

	public void Zoom()
	{
		if (!zoomed) {
			fieldOfView = cam.fieldOfView;
		}
		zoomed = !zoomed;
		cam.fieldOfView = zoomed ? zoomFieldOfView : fieldOfView;
	}
}
