using UnityEngine;
using System.Collections;

public class AxeScript : MonoBehaviour {
	private int NextHalf;
	// True while a swing cycle runs, so Update starts the next one only when it ends.
	private bool Swinging;
	public int Z = 5;
	public Animator Anim1;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!Swinging) StartCoroutine(AxeAnim(Z));
	}
	/// <summary>
	/// Holds State 1 for t seconds, then State 0 for t seconds; NextHalf marks which half comes next.
	/// </summary>
	IEnumerator AxeAnim(int t)
	{
		Swinging = true;
		if (NextHalf == 0) {
			Anim1.SetInteger ("State", 1);
			yield return new WaitForSeconds (t);
			NextHalf = 1;
		}
		if (NextHalf == 1) {
			Anim1.SetInteger ("State", 0);
			yield return new WaitForSeconds (t);
			NextHalf = 0;
		}
		Swinging = false;
	}
	void OnCollisionEnter(Collision Col) 
	{
		// Touching the axe zeroes the coin count and reloads the current level.
		if (Col.gameObject.tag == "Ninja") {
			Coins.Coin = 0;
			Application.LoadLevel (Application.loadedLevel); 
			Pause.ChartTime++;
		}
	}
}
