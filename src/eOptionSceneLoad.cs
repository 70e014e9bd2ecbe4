using UnityEngine;

// cOptions follows the basic UI Script Design Pattern, except that it uses OnOpen method instead of Awake.
// This eOptions script is attached to an object that's in the prefab.
public class eOptionSceneLoad : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        cOptions.OnOpen(gameObject);
	}
}
