using UnityEngine;

public class eOptionSceneHelper : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        // Initializes options before opening them on this object.
        cOptions.Initialize();
		cOptions.OnOpen(gameObject);
	}
}
