/*
 * Opens the coin lab on click. While a power-up is running it only plays a sound. A banner
 * instance first sets the lab's tab and focus from the main menu's values.
 */
using UnityEngine;

public class eLabClick : MonoBehaviour
{
	public bool isBanner;

	private void OnClick()
	{
        if (cHud.isPowerUpActive())
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
	
		if (isBanner)
		{
            cCoinLab.SetTabToOpen(cMainMenu.tabToOpen, cMainMenu.idToFocus);
		}

        cAnalyticsInterface.MenuSelected("Coin Lab");
        cUI.SetUI(cUI.UI.coinLab);
	}
}
