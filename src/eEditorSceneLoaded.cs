using UnityEngine;

// handles the Awake event for the Editor_Player scene
// it calls cPlayerEditor.OnOpen which sets up the player editor for this scene
public class eEditorSceneLoaded : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
        // Sets up the player editor.
        cPlayerEditor.OnOpen();

	}
}
