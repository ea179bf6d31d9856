using UnityEngine;

public class DontDestroy : MonoBehaviour
{
	// The copy that is kept; a copy that a later load of its scene brings is destroyed.
	private static GameObject Kept;

	void Awake()
	{

	}

	void Start ()
	{
		// Keeps this object alive across scene loads, including level reloads, and only once.
		if (Kept != null && Kept != transform.gameObject)
		{
			Destroy (transform.gameObject);
			return;
		}
		Kept = transform.gameObject;
		DontDestroyOnLoad (transform.gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
