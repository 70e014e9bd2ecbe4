/*
 * Destroys its object duration seconds after Start; zero or a negative value keeps it.
 */
using UnityEngine;

public class eDestroyObject  : MonoBehaviour {
	public float duration;

	void Start () 
	{
		if (duration > 0)
			Destroy (gameObject, duration);
	}
}
