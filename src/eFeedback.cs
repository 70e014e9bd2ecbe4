/*
 * On click, sends feedback, and grants 100 coins only when the main menu is the active screen.
 */
using UnityEngine;

public class eFeedback : MonoBehaviour {

	void OnClick () {
        cOptions.SendFeedback();
        if (cUI.activeId == cUI.UI.mainMenu)
            cData.AddCoins(100);
	}
}
