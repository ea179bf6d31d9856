/*
 * Runs the in-level pause menu: Escape or the on-screen button pauses by setting the shared Paused
 * flag and a timeScale of 0, and the menu offers resume, restart, main menu or a level skip paid
 * for in diamonds. Each frame it recomputes the diamond balance from the MainMenu1 counters and
 * saves them to PlayerPrefs. It also watches ChartTime, which thorn collisions raise, and at 5 it
 * pauses and shows a cached Chartboost interstitial. Other scripts read Paused to stop movement
 * and timing.
 */
using UnityEngine;
using ChartboostSDK;

public class Pause : MonoBehaviour {
	
	/// <summary>
	/// Static so that movement, timing and collision scripts can check it; Start resets it to false
	/// for each loaded level.
	/// </summary>
	public static bool Paused = false;
	
	//Buttons in Game
	public Texture ButtPause;
	private bool WannaSkip;
	
	//GUI textures
	public Texture PauseBackGround;
	public Texture ButtResume;
	public Texture ButtMainMenu;
	public Texture ButtRestart;
	public int x = 100;

	//Chartboost time
	public static int ChartTime;
	

	
	//Skip and Back
	private Texture WannaSkipYes;
	private Texture WannaSkipNo;
	private Texture SkipBack;
	private Texture SkipBackF;
	private Texture SkipLevel;
	
	//diamond and Text
	public static int RemainingDiamonds;
	public static int BD;
	public static int UD;
	
	private Texture DiamondText;
	private GUIStyle LabelStyle;
	
	private int FS;
	private Font LabelFont;
		
	// Use this for initialization
	void Start () {
		 FS = 5;
		Paused = false;
		WannaSkipYes = Resources.Load<Texture>("YES");
		WannaSkipNo = Resources.Load<Texture>("Back");
		SkipBack=  Resources.Load<Texture>("skip menu");
		SkipBackF = Resources.Load<Texture>("skip menu 2");
		SkipLevel = Resources.Load<Texture>("skip");
		DiamondText= Resources.Load<Texture>("Diamond") ;
		LabelFont = Resources.Load<Font>("CFSamuraiBob");
		
		LabelStyle = new GUIStyle();
		
		LabelStyle.normal.textColor=Color.black;
		
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID_B", HeyzapAds.FLAG_NO_OPTIONS);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Font size is 5% of screen width: on a 1000-pixel-wide screen, 1000*5*0.01 = 50.
		LabelStyle.fontSize =Mathf.RoundToInt(Screen.width*FS*0.01f);
		LabelStyle.font=LabelFont;
		
		
		
		// The balance is unlocked levels plus bought diamonds minus used ones, plus 10; for
		// example unlocklevel 5, bought 0 and used 11 give 5+0-11+10 = 4.
		RemainingDiamonds =((MainMenu1.unlocklevel+MainMenu1.BoughtDiamonds) - MainMenu1.UsedDiamonds )+10;
		
		BD =MainMenu1.BoughtDiamonds;
		UD=MainMenu1.UsedDiamonds;
		
		
		// The counters are written and saved every frame, so a change made by a skip purchase
		// persists at once.
		PlayerPrefs.SetInt("UsedDiamonds",UD);
		PlayerPrefs.SetInt("BoughtDiamonds",BD);
		
		PlayerPrefs.Save();
	
		//sound on game level
		audio.volume = MainMenu1.hSliderValueM;
		
		//to run Esc key
		if (Paused == true)
		{
			// Escape toggles the pause: it resumes when paused, and otherwise pauses and shows a
			// Heyzap interstitial, resuming or freezing audio and timeScale to match.
			if (Input.GetKeyDown (KeyCode.Escape))
			{
				audio.Play();
				Time.timeScale = 1;
				Paused = false;
			}
			
		}
		else if (Paused == false)
		{
			//to run show Ads on keyAndroid
			if (Input.GetKeyDown (KeyCode.Escape))
			{
				Paused = true;
				audio.Pause();
				Time.timeScale = 0;
				HZInterstitialAd.show("default");
			}
		}
		
		// ChartTime goes up on each thorn collision; the fifth one triggers this block, which then
		// resets the count.
		if(ChartTime>=5){
		
			// Gameplay is frozen only if the level is not already ending.
			if(LoadLevel.IsEnding == false){
		
				Paused = true;
				Time.timeScale=0;
			
			}
			
			// A ready ad is shown and the next one cached; otherwise only a cache request is made,
			// so an ad may show on a later trigger.
			if (CBExternal.hasInterstitial(CBLocation.Default)){
		
				Chartboost.showInterstitial(CBLocation.Default);
				CBExternal.cacheInterstitial(CBLocation.Default);
		
				
			}else{
			
				CBExternal.cacheInterstitial(CBLocation.Default);
			}
		
			ChartTime = 0;
		
		}
		

		Debug.Log(RemainingDiamonds);
	}
	
	void OnGUI ()
	{	//to draw pause button on game
		if (Paused == false && LoadLevel.IsEnding ==false)
				
		{
			// Sizes come from screen height, so the button stays square on any aspect ratio.
			if (GUI.Button (new Rect (Screen.width - (Screen.height / 8), Screen.height /40 
					, Screen.height / 9, Screen.height / 9), ButtPause,GUIStyle.none)) //Pause Button
			{
				HZInterstitialAd.show("default");
				audio.Pause();
				Paused = true;
				Time.timeScale = 0;
			}
		}
		
		if (Paused == true)	//draw 
		
		{
				GUI.DrawTexture (new Rect (Screen.width/7, Screen.height/7, Screen.width*3/4, Screen.height*3/4), 
						PauseBackGround); //pause back
			
				GUI.DrawTexture (new Rect (Screen.width *0.22f, Screen.height * 0.31f,Screen.width *0.1f, Screen.height *0.1f),DiamondText); //Remaining
			
				GUI.Label (new Rect (Screen.width *0.32f, Screen.height *0.31f,Screen.width *0.1f, Screen.height *0.1f), "x " + RemainingDiamonds,LabelStyle);
			
			// WannaSkip swaps the main pause buttons for the skip confirmation panel until No is
			// pressed.
			if (WannaSkip==false){
				//Resume button
			if (GUI.Button (new Rect (Screen.width * 0.645f, Screen.height * 0.48f,Screen.height * 0.2f, Screen.height * 0.2f), ButtResume,GUIStyle.none))
			{
				audio.Play();
				Time.timeScale = 1;
				Paused = false;
			}
			
				//Menu button
			if (GUI.Button (new Rect (Screen.width * 0.36f, Screen.height * 0.48f,Screen.height * 0.2f, Screen.height * 0.2f), ButtMainMenu,GUIStyle.none))
			{
				Time.timeScale = 1;
				Coins.Coin =0;
				Application.LoadLevel("MainMenu");
				Paused = false;
			}
				//Restart Button
			if (GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.48f, Screen.height * 0.2f, Screen.height * 0.2f), ButtRestart,GUIStyle.none))
			{
				Time.timeScale = 1;
				audio.Play();
				Coins.Coin =0;
				Application.LoadLevel(Application.loadedLevel);
				Paused = false;
			}
				//Wanna skip button
			if (GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.48f, Screen.height * 0.2f, Screen.height * 0.2f), SkipLevel,GUIStyle.none))
			{
				WannaSkip=true;
			}
			}
			if(WannaSkip ==true){
				
				
				// There are two panels: with 10 or more remaining the Yes option is offered, and
				// below 10 only the back button.
				if(RemainingDiamonds>=10){
					GUI.DrawTexture (new Rect (Screen.width/7, Screen.height/7, Screen.width*3/4, Screen.height*3/4), 
						SkipBack); //SkipBackGround
				
				//no
					if (GUI.Button (new Rect (Screen.width * 0.3f, Screen.height * 0.6f, Screen.height * 0.2f, Screen.height * 0.1f), WannaSkipNo,GUIStyle.none))
					{
						WannaSkip=false;
					}
					
				
				
				
				//YES
					if (GUI.Button (new Rect (Screen.width * 0.6f, Screen.height * 0.6f, Screen.height * 0.2f, Screen.height * 0.1f), WannaSkipYes,GUIStyle.none))
					{
							// A skip charges 11 used diamonds, which lowers RemainingDiamonds on
							// the next Update.
							MainMenu1.UsedDiamonds+=11;
				
							// Scene names are parsed past their first five characters, so Scene12
							// gives 12 and the next level is 13.
							LoadLevel.Level = int.Parse(Application.loadedLevelName.Substring(5))+1;
							// unlocklevel only ever rises here, so skipping an earlier level keeps
							// later unlocks.
							if (MainMenu1.unlocklevel <= LoadLevel.Level)
							{
				    			MainMenu1.unlocklevel = LoadLevel.Level;
							}
				
							
				
							Coins.Coin =0;
							// timeScale is restored before loading, as the Main Menu button does.
							Time.timeScale = 1;
						
							// The next scene is taken by build index, so levels must be in build
							// order; after the last level, the main menu.
							if (Application.loadedLevelName == "Scene60") {
								Application.LoadLevel ("MainMenu");
							} else {
								Application.LoadLevel(Application.loadedLevel+1);
							}
					}
				}
				
				if(RemainingDiamonds<10){
					GUI.DrawTexture (new Rect (Screen.width/7, Screen.height/7, Screen.width*3/4, Screen.height*3/4), 
						SkipBackF); //SkipBackGround
				
					if (GUI.Button (new Rect (Screen.width * 0.3f, Screen.height * 0.6f, Screen.height * 0.2f, Screen.height * 0.1f), WannaSkipNo,GUIStyle.none))
					{
						WannaSkip=false;
					}
				}
			}

				
		}
	}
}
