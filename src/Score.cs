using UnityEngine;

public class Score : MonoBehaviour {

	
	public float TimeTaken;
	
	public static int finalScore;

	// Use this for initialization
	void Start () {
		TimeTaken=0;
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
	
		if (Pause.Paused == false)
		
		{
		if (LoadLevel.IsEnding == false){
		TimeTaken += Time.deltaTime;
		}
		
		}
		
		// Score falls as time grows, e.g. 40 seconds gives 50; at zero time the division is by
		// zero.
		finalScore = Mathf.RoundToInt(2000/TimeTaken);
	
	}
}
