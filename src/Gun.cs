using UnityEngine;

/// <summary>
/// Fires a copy of bullet along this object's forward while enabled. j counts shots since the
/// last reload and k the rounds left; gunc disables the gun at j >= 5 and Reload refills it.
/// </summary>
public class Gun : MonoBehaviour {

	public static int j;
	public static int k;

	public Rigidbody bullet;
	public float speed;

	// Each level starts with j 0 and k 5.
	void Start () {

		j = 0;
		k = 5;
	}

	public void Fire()
	{
		if (!enabled) {
			return;
		}

		Rigidbody clone = Instantiate(bullet, transform.position, transform.rotation) as Rigidbody;
		clone.velocity = transform.forward * speed;

		j++;
		k--;
		FPSInputController.isShot = true;
	}
}
