/*
 * Shows a one-time reward choice. InitializeDlg resets the dialog to the selection panel. A coin
 * or gold bar click records the type and calls GiveReward, which switches to the result view,
 * picks one of two amounts at random and credits it. OkClicked hides the dialog and closes it
 * through the HUD dialog manager.
 */
using UnityEngine;

public class cEventRewardBankDlg : MonoBehaviour
{
	
	public GameObject okBtn;

	public GameObject rewardSelectUI, rewardTitle,coinReward25,coinReward50,goldBarReward10,goldBarReward20;

	private SelectedRewardType rewardType;
	
	private enum SelectedRewardType
	{
		None, Coins, GoldBars,
	}
	
	public void InitializeDlg ()
	{
		rewardType = SelectedRewardType.None;
		gameObject.SetActive (true);
		
		rewardSelectUI.SetActive (true);
		rewardTitle.SetActive (false);
		coinReward25.SetActive (false);
		coinReward50.SetActive (false);
		goldBarReward10.SetActive (false);
		goldBarReward20.SetActive (false);
		// The OK button stays hidden until a reward has been granted, so the dialog cannot be
		// closed before a choice.
		okBtn.SetActive (false);
	}
	
	
	void CoinsClicked ()
	{
		rewardType = SelectedRewardType.Coins;
		GiveReward ();
	}

	void GoldBarsClicked ()
	{
		rewardType = SelectedRewardType.GoldBars;
		GiveReward ();
	}

	void GiveReward ()
	{
		rewardSelectUI.SetActive (false);
		rewardTitle.SetActive (true);
		okBtn.SetActive (true);
		// Integer Random.Range excludes its upper bound, so reward is 1 or 2 with equal odds; 1
		// gives the smaller amount and 2 the larger.
		int reward = Random.Range (1, 3);
		if (rewardType == SelectedRewardType.Coins) {
			if (reward == 1) {
				coinReward25.SetActive (true);
				cData.AddCoins (gConstants.eventRewardCoins25);
				cHud.SetCoinText (cMasterPrefs.Instance.Coins.ToString ());
			} else if (reward >= 2) {
				coinReward50.SetActive (true);
				cData.AddCoins (gConstants.eventRewardCoins50);
				cHud.SetCoinText (cMasterPrefs.Instance.Coins.ToString ());
			}
			
		} else {
			if (reward == 1) {
				goldBarReward10.SetActive (true);
				cData.AddGoldbars (gConstants.eventRewardGoldBars10);
			} else if (reward >= 2) {
				goldBarReward20.SetActive (true);
				cData.AddGoldbars (gConstants.eventRewardGoldBars20);
			}
		}
		
	}

	void OkClicked ()
	{
		gameObject.SetActive (false);
		cHudDialogs.CloseDialog ();
	}
	
}
