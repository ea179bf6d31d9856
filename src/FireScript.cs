/*
 * Turns the Fire object on and off every T seconds. Update mirrors IsOn onto Fire and starts Wait
 * whenever none is running. While it is lit, a Ninja standing in the trigger resets coins and
 * reloads the level, unless MainMenu1.RingTypes is 2.
 */
using UnityEngine;
using System.Collections;

public class FireScript : MonoBehaviour {
	public bool IsOn;
	public GameObject Fire;
	public float T =2;
	// True while Wait runs, so Update starts the next switch only when it ends.
	private bool Waiting;
	void Start ()
	{
	
	}
	void Update ()
	{
		if (IsOn==true)
		{
			Fire.gameObject.SetActive(true);
			if (!Waiting) StartCoroutine (Wait (T));
		}
		
		if (IsOn==false)
		{
			Fire.gameObject.SetActive(false);
			if (!Waiting) StartCoroutine (Wait (T));
		}	
	}
	void OnTriggerStay(Collider Col) 
	{	
		if(Col.gameObject.tag =="Ninja" && IsOn == true && MainMenu1.RingTypes != 2)
		{
			Coins.Coin = 0;
			Application.LoadLevel(Application.loadedLevel); 
			Pause.ChartTime++;
		}
	}
	/// <summary>
	/// Started off, one run only waits t and lights the fire.
	/// </summary>
	IEnumerator Wait (float t)
	{
		Waiting = true;
		if (IsOn==true)
		{
			yield return new WaitForSeconds(t);
			IsOn=false;
		}
		if (IsOn ==false)
		{
			yield return new WaitForSeconds(t);
			IsOn=true;
		}
		Waiting = false;
	}
}
