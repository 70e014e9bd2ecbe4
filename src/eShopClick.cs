using UnityEngine;

/// <summary>
/// On click, plays a sound and stops if a powerup is active. Otherwise it logs the choice and opens
/// the shop, with the main menu as both sender and return screen.
/// </summary>
public class eShopClick : MonoBehaviour
{
    public void OnClick()
    {
        if (cHud.isPowerUpActive())
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }

		cAnalyticsInterface.MenuSelected ("Shop");
		cUI.redirectOnCloseUI = cUI.UI.mainMenu;
		cUI.sender = cUI.UI.mainMenu;
        cUI.SetUI(cUI.UI.shop);
        
    }
   
}
