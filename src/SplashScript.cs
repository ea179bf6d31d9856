using UnityEngine;

public class SplashScript : MonoBehaviour {
	
	public Texture SplashScreen;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI ()
	{
		// Fills the whole screen every GUI pass, whatever the resolution.
		GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), 
							SplashScreen);
	}
}
