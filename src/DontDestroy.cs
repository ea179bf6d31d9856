using UnityEngine;

public class DontDestroy : MonoBehaviour
{

	void Awake()
	{

	}

	void Start ()
	{
		// Keeps this object alive across scene loads, including level reloads.
		DontDestroyOnLoad (transform.gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
