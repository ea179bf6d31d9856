using UnityEngine;

public class Coins : MonoBehaviour {
	
	/// <summary>
	/// Static count shared by all coins; LoadLevel opens the portal at three.
	/// </summary>
	public static int Coin;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnTriggerEnter(Collider col) 
	{	
		if(col.gameObject.tag == "Ninja")
		{
			Coin ++;
			Destroy (gameObject);
		}
	}
}
