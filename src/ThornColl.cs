using UnityEngine;

public class ThornColl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision Col){
		
			// Only an object tagged Ninja restarts the level, and coins collected so far are lost.
			if(Col.gameObject.tag=="Ninja"){
				Coins.Coin = 0;
				Application.LoadLevel(Application.loadedLevel);
				// Each spike death counts toward the five that trigger an interstitial in Pause.
				Pause.ChartTime++;
			}
			
		
	
	}
}
