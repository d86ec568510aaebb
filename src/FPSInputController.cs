using UnityEngine;

/// <summary>
/// On the Player. isShot is true once the player has fired in this level; EnemyAI and bearAIL5
/// react to it.
/// </summary>
public class FPSInputController : MonoBehaviour {

	public static bool isShot;

	void Start () {

		isShot = false;
	}
}
