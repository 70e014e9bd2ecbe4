/*
 * Button handlers for a dialog about needing coins: buy a coin pack, visit the shop, slot machine
 * or wheel, or watch a rewarded ad. Each Visit method clears the menu redirect flag and sets the
 * main menu as both sender and return screen. It switches screens before closing the dialog.
 */
using UnityEngine;

public class eNeedCoinDialog : MonoBehaviour {
    
    public RewardType rewardType;
	public AdPlacement placement;

	public void buyCoins()
	{
		cShop.Buy50Coins ();
	}

	public void VisitShop()
	{
		gSimulation.isMenuRedirected = false;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI (cUI.UI.shop);
		cHudDialogs.CloseDialog ();
	}

	public void VisitSlot()
	{
		gSimulation.isMenuRedirected = false;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI (cUI.UI.slotMachine);
		cHudDialogs.CloseDialog ();
	}

	public void VisitWheel()
	{
		gSimulation.isMenuRedirected = false;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI (cUI.UI.grandWheel);
		cHudDialogs.CloseDialog ();
	}

	public void WatchVideo()
	{
        // Uses the placement and reward type set on this component.
        cAdsManager.Instance.ShowAds(placement,rewardType);
	}
}
