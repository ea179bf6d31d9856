using UnityEngine;

public class StartWithVDO : MonoBehaviour {
	
	/// <summary>
	/// Holds a reachability value; nothing here reads or assigns it.
	/// </summary>
	private NetworkReachability Net;
	
	
	void Awake(){
		
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	
}
