/*
 * Switches ElecTT on and off every T seconds. Update shows ElecTT to match IsOn and starts Wait
 * when it is idle. While it is on, a Ninja in the trigger resets coins and reloads the level,
 * unless MainMenu1.RingTypes is 3.
 */
using UnityEngine;
using System.Collections;

public class ElectricScipt : MonoBehaviour {
	
	public bool IsOn;
	public GameObject ElecTT;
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
		ElecTT.gameObject.SetActive(true);
	   if (!Waiting) StartCoroutine (Wait (T));
	}
	
	if (IsOn==false)
	{
	ElecTT.gameObject.SetActive(false);
	   if (!Waiting) StartCoroutine (Wait (T));
	}	
}
	void OnTriggerStay(Collider Col) 
	{	
		if(Col.gameObject.tag =="Ninja" && IsOn == true && MainMenu1.RingTypes != 3)
		{
			Coins.Coin = 0;
			Application.LoadLevel(Application.loadedLevel); 
			Pause.ChartTime++;
		}
	}
	/// <summary>
	/// Started on, one run waits t, turns off, waits t again and turns back on.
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
