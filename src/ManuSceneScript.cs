/*
 * Runs the main menu. On start it resets the time scale and requests interstitial and banner ads
 * through the Chartboost and Heyzap SDKs. Each frame it raycasts from the assigned camera through
 * the pointer and tints the hit button gray on press and white on release. On release it opens the
 * level-select scene or a store page, chosen by collider name.
 */
using UnityEngine;
using ChartboostSDK;

public class ManuSceneScript : MonoBehaviour {


	public Camera cam;

	RaycastHit hit;
	Ray ray;

	void Start()
	{


		// A timeScale of 1 makes time-based updates in this scene run at normal speed, whatever
		// value a previous scene left behind.
		Time.timeScale=1f;
		Chartboost.cacheInterstitial( CBLocation.Default );
		Chartboost.showInterstitial( CBLocation.Default );

		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		
		Heyzap.HZIncentivizedAd.Fetch() ;
		Heyzap.HZBannerAd.ShowWithOptions(new Heyzap.HZBannerShowOptions() { Position = Heyzap.HZBannerShowOptions.POSITION_TOP });



		ChartboostSDK.CBExternal.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);

		// A Heyzap interstitial appears only if one is already available when the menu starts;
		// otherwise none is shown from here.
		if(Heyzap.HZInterstitialAd.IsAvailable()){
			
			Heyzap.HZInterstitialAd.Show();
		}
		

	

	}

	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {
			
		}


		ray=cam.ScreenPointToRay(Input.mousePosition);
		
		if (Physics.Raycast (ray, out hit)) {
			if (Input.GetMouseButtonUp (0)) {
				
				ButtonSelector(hit.collider.name,false);
				if(hit.collider.name=="play")
				{
					
					Application.LoadLevel("LevelsScene");
				}
				
				
				if(hit.collider.name=="more")
				{
					
					Application.OpenURL ("market://search?q=pub:Example+Studio");
				}





				if(hit.collider.name=="rate")
				{

					Application.OpenURL("market://details?id=com.example.huntgame");		
				}





				
			}
			
			if (Input.GetMouseButtonDown (0)) {
				
				ButtonSelector(hit.collider.name,true);
			}
			
		}
	
	}
	
	void ButtonSelector(string buttonName,bool pressed)
	{
		var sprite=GameObject.Find (buttonName).GetComponent<SpriteRenderer> ();
		
		
		// Skips tinting when the found object has no SpriteRenderer; GameObject.Find must still
		// return an object with this name.
		if (sprite!=null) {
				if(pressed==true)
				{
				sprite.color=Color.gray;
				}else{
				
				sprite.color=Color.white;
				}
			
			
		}

		
		
		
	}



}
