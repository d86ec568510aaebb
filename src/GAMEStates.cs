using UnityEngine;

/// <summary>
/// On the HUD object with ButtonsRaycasting and timerscript: the pause, mission-failed and
/// mission-complete panels, and what carries over between scenes.
/// </summary>
public class GAMEStates : MonoBehaviour {

	public static bool ispauseActive;
	public static int killedEnimies;

	public GameObject pausepanel;
	public GameObject failedpanel;
	public GameObject completepanel;

	// Kills this level needs, and the index in the level select that completing it opens.
	public int killcount;
	public int nextlevel;
	public int levelcount = 10;

	void Update () {

		// "opl" only rises, and never to levelcount or beyond (LevelsScript1 opens up to it).
		if (killedEnimies >= killcount && !completepanel.activeSelf) {

			completepanel.SetActive(true);
			if (nextlevel < levelcount && PlayerPrefs.GetInt("opl") < nextlevel) {
				PlayerPrefs.SetInt("opl", nextlevel);
			}
		}
	}

	public void ispause(bool a)
	{
		pausepanel.SetActive(a);
		ispauseActive = a;
		Time.timeScale = a ? 0 : 1;
	}

	public void isfailed()
	{
		failedpanel.SetActive(true);
	}

	public void resetvalue()
	{
		killedEnimies = 0;
		ispauseActive = false;
		FPSInputController.isShot = false;
		AS_Bullet.heartshot = 0;
		AS_Bullet.heartshot1 = 0;
		AS_Bullet.heartshot2 = 0;
		Time.timeScale = 1;
	}
}
