/*
 * Sends the player to the shop on click. The main menu is set as the screen to return to, and the
 * out-of-coins screen as the sender.
 */
using UnityEngine;

public class eMoreCoinsRedirect : MonoBehaviour {

	public bool offerWallOpen;
    public bool sendEvent;

	void OnClick () {
        // When sendEvent is set, an active powerup blocks the redirect with a sound; otherwise the
        // bank analytics event fires first.
        if(sendEvent)
        {
		    if (cHud.isPowerUpActive ())
		    {
		    	cAudio.PlaySound (cAudio.Sound.tutorialProgress);
		    	return;
		    }
		    else
			    cAnalyticsInterface.BankFreeHud();
        }
	    // offerWallOpen sets whether the shop opens as a free-shop redirect.
	    cShop.isFreeShopRedirect = offerWallOpen;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu;
		cUI.sender = cUI.UI.outOfCoins;
		gSimulation.isMenuRedirected = false;
        cUI.SetUI (cUI.UI.shop);
	}
}
