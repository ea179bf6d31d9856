/*
 * Ends a level when this object enters a trigger whose tag matches the scene number. That freezes
 * time, raises MainMenu1.unlocklevel and shows a score screen with next, reload and main-menu
 * buttons. Each frame, Update saves unlocklevel, opens the portal once three coins are held and
 * scales the label font.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour
{
	public static int Level;
	public GameObject PortalOpne;
	public GameObject PortalClose;
	public static bool IsEnding = false;
	private Texture EndingTex;
	private Texture NextLevel;
	public Texture ReloadLevel;
	public Texture MainMenu;
	private GUIStyle LabelStyle;
	public int FS;
	private Font LabelFont;
	void Start ()
	{
		EndingTex = Resources.Load<Texture> ("SCORE_BG"); 
		NextLevel = Resources.Load<Texture> ("Next"); 
		LabelFont = Resources.Load<Font> ("CFSamuraiBob"); 
		IsEnding = false;
		Time.timeScale = 1;
		LabelStyle = new GUIStyle ();
		LabelStyle.normal.textColor = Color.grey;
		// Start overrides any FS value set in the inspector.
		FS = 5;
	}
	void Update ()
	{	
		PlayerPrefs.SetInt("Levels", MainMenu1.unlocklevel);
		PlayerPrefs.Save();
	  	// Only a count of exactly three opens the portal; deaths and level ends reset Coins.Coin
	  	// to zero.
	  	if (Coins.Coin == 3 ) 
	 	  {
			PortalClose.gameObject.SetActive(false);
			PortalOpne.gameObject.SetActive(true);
	 	  }
		// FS is a percent of screen width, e.g. width 800 with FS 5 gives font size 40.
		LabelStyle.fontSize = Mathf.RoundToInt (Screen.width * FS * 0.01f);
		LabelStyle.font = LabelFont;
	}
	
	void OnTriggerEnter(Collider col)
	{
		LevelEnding (col.tag);
		
	}
	void LevelEnding(string tag)
	{
		// Needs a trigger tagged End plus the scene name from index 5, e.g. Scene12 needs End12.
		if (tag == ("End"+ Application.loadedLevelName.Substring(5)))
		{
			// Freezes play behind the score screen; Start sets the scale back to 1 in the next
			// level, and the buttons to the main menu set it themselves.
			Time.timeScale = 0;
			// Scene7 gives Level 8.
			Level = (int.Parse(Application.loadedLevelName.Substring(5))+1);
			
			// This only raises unlocklevel, so replaying an earlier level never lowers the saved
			// progress.
			if (MainMenu1.unlocklevel <= Level)
			{
				MainMenu1.unlocklevel = Level;
			}	
			IsEnding = true;
			Coins.Coin = 0;
			Pause.ChartTime ++;
		}
	}
	void OnGUI()
	{
		if (IsEnding)
		{	
			GUI.DrawTexture(new Rect(Screen.width *0.1f,Screen.height *0.1f,Screen.width *0.8f,Screen.height *0.8f),EndingTex);
			GUI.Label (new Rect(Screen.width *0.36f,Screen.height *0.40f,Screen.width *0.5f, Screen.height *0.5f), "YOURSCORE: " + Score.finalScore, LabelStyle);
			if (GUI.Button(new Rect(Screen.width *0.65f,Screen.height *0.55f,Screen.height /5,Screen.height /9),NextLevel,GUIStyle.none))
			{
				// For Scene60, the next button returns to the main menu.
				if (Application.loadedLevelName == "Scene60") {
					Time.timeScale = 1;
					Application.LoadLevel ("MainMenu");
				} else {
					Application.LoadLevel (Application.loadedLevel + 1);
				}
			}
			if (GUI.Button(new Rect(Screen.width *0.25f,Screen.height *0.55f,Screen.height /5,Screen.height /9),ReloadLevel,GUIStyle.none))
				{
				   Application.LoadLevel(Application.loadedLevel);

				}
 				if (GUI.Button(new Rect(Screen.width *0.45f,Screen.height *0.55f,Screen.height /5,Screen.height /9),MainMenu,GUIStyle.none))
				{
				   Time.timeScale = 1;
				   Application.LoadLevel("MainMenu");
 	             }

			}
		}
}
