/*
 * On click, clears the menu redirect flag and shows the main menu.
 */
using UnityEngine;



public class eCloseClicked : MonoBehaviour {
	
	void OnClick () {
		gSimulation.isMenuRedirected = false;
		cUI.SetUI(cUI.UI.mainMenu);
	}
}
