using UnityEngine;

/// <summary>
/// On the bullet prefab. A hit on a collider tagged Heart counts on that heart's counter: Heart1
/// on heartshot, Heart2 on heartshot1, Heart3 on heartshot2.
/// </summary>
public class AS_Bullet : MonoBehaviour {

	public static int heartshot;
	public static int heartshot1;
	public static int heartshot2;

	void OnCollisionEnter(Collision col)
	{
		if (col.collider.tag == "Heart") {

			if (col.collider.name == "Heart1") {
				heartshot++;
			}
			if (col.collider.name == "Heart2") {
				heartshot1++;
			}
			if (col.collider.name == "Heart3") {
				heartshot2++;
			}
		}
	}
}
