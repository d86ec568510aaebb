/*
 * Spawns enemyins at this transform every nextenemyinsdelay seconds, 100 at most; the first spawn
 * comes on the first frame past time zero.
 */
using UnityEngine;

public class instantiate : MonoBehaviour {

	public GameObject enemyins;
	public float nextenemyinsdelay =10;
	private float nextFire;

	public int num;


	// Update is  called once per frame
	void Update () {
	
		if (num < 100 && Time.time > nextFire) {
			
			nextFire = Time.time + nextenemyinsdelay;
			
			
			Instantiate(enemyins, transform.position, transform.rotation);
			
			num++;
			
		}

	}


}
