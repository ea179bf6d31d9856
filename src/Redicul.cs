using UnityEngine;

public class Redicul : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps this source's volume in step with the menu slider every frame.
		audio.volume = MainMenu1.hSliderValueM;
		
			}
			
			
}
