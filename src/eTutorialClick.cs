using UnityEngine;

/// <summary>
/// On click, opens the tutorial video link.
/// </summary>
public class eTutorialClick : MonoBehaviour {

	
	void OnClick () {
		
		Application.OpenURL (gSimulation.tutorialVideoUrl);
	}
}
