/*
 * Each frame this script casts a ray from uicam through the mouse position and handles clicks on
 * whatever collider it hits. On press, ButtonSelector tints the hit object's sprite gray. On
 * release, it restores the tint, and the collider's name picks the action: release a bomb, open
 * the store page, pause or resume through GAMEStates, or reset values and load a scene, with an
 * interstitial ad shown when one is available. A bomb release also starts two timed coroutines
 * that halt the animal by switching its EnemyAI off and then on again.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;
using Heyzap;

public class ButtonsRaycasting : MonoBehaviour {

    GunHanddle gunHanddle;

    Ray ray;
    RaycastHit hit;
    public Camera uicam;
    public int totalbamb;
    /// <summary>
    /// Counts the bombs released since this component started. A release is allowed only while i is
    /// below totalbamb, so with totalbamb 3 the fourth press on BombRelease does nothing.
    /// </summary>
    public int i;
    public GameObject bombb;
    /// <summary>
    /// The animal needs Animation and EnemyAI components, because both coroutines fetch them when
    /// they resume.
    /// </summary>
    public GameObject animal;
    public AnimationClip idle, walk;
    // Use this for initialization
    void Start()
    {
        // Runs once when the scene starts: it requests an interstitial at the default location and
        // then asks to show it in the same call.
        Chartboost.cacheInterstitial(CBLocation.Default);
        Chartboost.showInterstitial(CBLocation.Default);
    }

    // Update is called once per frame
    void Update ()
    {
        // The ray can hit any collider the camera sees, not just buttons, so every action below
        // matches on the collider's name.
        ray = uicam.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray,out hit))
        {
            // Actions fire on release, using the collider under the pointer at that moment.
            if (Input.GetMouseButtonUp(0))
            {   
                ButtonSelector(hit.collider.name, false);
                if (i < totalbamb && hit.collider.name == "BombRelease")
                {
                    print("good");
                    bombb.GetComponent<bomb>().instantiatebomb();
                    // Both coroutines start together. At 1 second the animal idles and its EnemyAI
                    // is disabled; at 5 seconds it walks again, giving a 4-second halt per bomb.
                    // The animations play on the animal's Animation.
                    this.StartCoroutine("wait2sec");
                    this.StartCoroutine("wait");
                    // The counter goes up only when the bomb was actually released.
                    i++;
                    

                }
                if(hit.collider.name == "rate")
                {
                    Application.OpenURL("market://details?id=com.example.game");
                }
                if (hit.collider.name == "resume")
                {
                    print("sss");
                    // GAMEStates is looked up on this same GameObject, so it must sit beside this
                    // script.
                    GetComponent<GAMEStates>().ispause(false);
                }
                if (hit.collider.name == "back")
                {
                    print("sss");
                    Application.LoadLevel("MenuScene");
                    if (HZInterstitialAd.IsAvailable())
                    {
                        HZInterstitialAd.Show();
                    }
                }
                // The F key is checked only inside the mouse-release branch, so this prints only
                // when F goes down in the same frame as a release over a collider.
                if (Input.GetKeyDown(KeyCode.F))
                {
                    print("sss");
                }
                if (hit.collider.name == "restart")
                {
                    if (HZInterstitialAd.IsAvailable())
                    {
                        HZInterstitialAd.Show();
                    }
                    // Values are reset before the current scene reloads by name.
                    GetComponent<GAMEStates>().resetvalue();
                    Application.LoadLevel(Application.loadedLevelName);

                }
                if (hit.collider.name == "menu")
                {
                    GetComponent<GAMEStates>().resetvalue();
                    Application.LoadLevel("MenuScene");
                    if (HZInterstitialAd.IsAvailable())
                    {
                        HZInterstitialAd.Show();
                    }
                }
                if (hit.collider.name == "pause")
                {
                    print("pause");
                    GetComponent<GAMEStates>().ispause(true);
                    if (HZInterstitialAd.IsAvailable())
                    {
                        HZInterstitialAd.Show();
                    }
                }
                if (hit.collider.name == "next")
                {
                    GetComponent<GAMEStates>().resetvalue();
                    // Loads the next build index; for example, a scene at index 2 loads index 3.
                    Application.LoadLevel(Application.loadedLevel+1);

                }

            }

            // A press only tints the sprite; the action waits for the release.
            if (Input.GetMouseButtonDown(0))
            {

                ButtonSelector(hit.collider.name, true);
            }
        }
    }
    /// <summary>
    /// Coroutines from separate releases don't cancel each other. With bombs at 0 s and 3 s, the
    /// animal idles at 1 s and 4 s, then walks at 5 s and 8 s.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(5);
        print("good");
        animal.GetComponent<Animation>().CrossFade(walk.name);
        animal.GetComponent<EnemyAI>().enabled = true;
       
   
    }
    IEnumerator wait2sec()
    {
        yield return new WaitForSeconds(1);
        print("good");
        animal.GetComponent<Animation>().CrossFade(idle.name);
        animal.GetComponent<EnemyAI>().enabled = false;
    }
    /// <summary>
    /// buttonName is a collider name, and GameObject.Find picks an active object by that name.
    /// Objects without a SpriteRenderer are left as they are.
    /// </summary>
    void ButtonSelector(string buttonName,bool pressed)
    {
        SpriteRenderer sprite = GameObject.Find(buttonName).GetComponent<SpriteRenderer>();
        if (sprite != null)
        {
            if (pressed)
            {
                // A release always sets white rather than restoring an earlier tint.
                sprite.color = Color.gray;
            }
            else
            {
                sprite.color = Color.white;
            }
        }
    }

}
