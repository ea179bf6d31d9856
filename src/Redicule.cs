using UnityEngine;
using System.Collections;

public class Redicule : MonoBehaviour {
	
	public static int RR;
	public static int IR;
	
	// Use this for initialization
	void Start () {
		
		// Owned rings are read back, so the saved flags are not overwritten with 0 on a new run.
		IR = PlayerPrefs.GetInt("RingIce");
		RR = PlayerPrefs.GetInt("RingRubber");
		StartCoroutine(Music());
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Diamond counts are mirrored and saved here too, so they persist in scenes without the
		// Pause script.
		Pause.BD =MainMenu1.BoughtDiamonds;
		Pause.UD=MainMenu1.UsedDiamonds;
		
		PlayerPrefs.SetInt("RingIce",IR);
		PlayerPrefs.SetInt("RingRubber",RR);
		
		PlayerPrefs.SetInt("UsedDiamonds",Pause.UD);
		PlayerPrefs.SetInt("BoughtDiamonds",Pause.BD);
		
		PlayerPrefs.Save();
		
		audio.volume = MainMenu1.hSliderValueM;
		
	}
	
	//Wait this amount of seconds before playing music
	private IEnumerator Music(){
		// Music starts 28 seconds after this object starts.
		yield return new WaitForSeconds(28);
		audio.Play();
	}
	
	
}
