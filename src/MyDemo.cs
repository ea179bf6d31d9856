/*
 * A demo screen that starts Chartboost, AdColony and Heyzap in Start, then draws buttons that each
 * show one network's ad when pressed.
 */
using UnityEngine;
using ChartboostSDK;

public class MyDemo : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		//init ChartBoost
		CBExternal.init();
		// AdColony takes a configuration string, an app id and the zone ids it may play.
		AdColony.Configure("version:1.0,store:google", "YOUR_ADCOLONY_APP_ID", new string[]{"YOUR_ADCOLONY_ZONE_ID_1","YOUR_ADCOLONY_ZONE_ID_2"});
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID_A", HeyzapAds.FLAG_NO_OPTIONS);
	}
	
	void OnGUI ()
	{
		if(GUI.Button(new Rect (10, 10, 100, 50),"Chartboost")){
			//show ChartBoost ad
			Debug.Log("Chartboost");
			// Chartboost is initialised again before each interstitial request, as well as in
			// Start.
			CBExternal.init();
			Chartboost.showInterstitial(CBLocation.Default);
		}
			
		if(GUI.Button(new Rect(10,70,100,50), "Heyzap")){
		
			Debug.Log("Heyzap");
			HZInterstitialAd.show("default");
		}	
		if(GUI.Button(new Rect(10,130,100,50), "Adcolony")){
			
			Debug.Log("Adcolony");
			AdColony.ShowVideoAd();
		}
		if(GUI.Button(new Rect(10,190,100,50), "Tapdaq")){
			Debug.Log("Tapdaq");
			
			
		}
		
	}
}
