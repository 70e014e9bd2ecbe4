using UnityEngine;

/// <summary>
/// On click, marks the menu as redirected and opens the quest screen.
/// </summary>
public class eProfileQuestClick : MonoBehaviour {

	void OnClick () 
	{
		gSimulation.isMenuRedirected = true;
	    cUI.SetUI (cUI.UI.quest);
	}	
}
