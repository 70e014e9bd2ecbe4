/*
 * Shows and hides the HUD's dialogs by switching their UI groups on and off; Initialize must run
 * first to find the two reference objects and hide every group. Most Show methods add an
 * mHudDialogs entry to a queue, which OpenQuedDlgIfAny opens oldest first when no dialog is busy,
 * filling the level-up and welcome-back labels and showing the blocker. CloseDialog hides the
 * current group and opens the next entry unless a power-up is active. currentDialogId and
 * dialogBusy are the shared state; offer, instant karma, purchase and permanent-UI dialogs skip
 * the queue and only toggle groups.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The HUD dialogs. A dialog is queued and opens when no other dialog is open and no power-up runs;
/// closing it opens the next one. Offers, the instant karma dialog and the permanent UI's dialogs (the
/// purchase waiter, the free shop's) open on their own, beside the queue.
/// </summary>
public static class cHudDialogs
{
	/// <summary>
	/// Id of the dialog on screen, or none. The queue sets it, and so do the instant karma and
	/// permanent dialogs; close methods check it to decide whether the open dialog is theirs.
	/// </summary>
	public static mHudDialogs.DialogId currentDialogId;
	/// <summary>
	/// True from the moment a queued dialog opens until CloseDialog; while it is true,
	/// OpenQuedDlgIfAny leaves the queue untouched.
	/// </summary>
	public static bool dialogBusy;
	public static bool isOfferDialogBeingShown;
	/// <summary>
	/// Scene references found by Initialize; methods that read refs or permanentRefs need
	/// Initialize to have run first.
	/// </summary>
	public static pUIHudDialogReferences refs;

	/// <summary>
	/// Dialogs waiting to open, oldest first; the same id can wait more than once until
	/// CancelDialogType removes its entries.
	/// </summary>
	private static readonly List<mHudDialogs> queue = new List<mHudDialogs>();
	private static AppstateHelper permanentRefs;

	public static void Initialize()
	{
		// GameObject.Find looks these objects up by name and finds only active ones, so both must
		// be active in the scene when Initialize runs.
		refs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
		permanentRefs = GameObject.Find("permanentUI").GetComponent<AppstateHelper>();
		// cMainMenu receives refs, so this call must follow the lookup above.
		cMainMenu.Initialize(refs);
		currentDialogId = mHudDialogs.DialogId.none;
		dialogBusy = false;
		isOfferDialogBeingShown = false;
		// Hides every dialog's group, including those on the permanent UI, so permanentRefs has to
		// be set before this loop. Ids that share a group simply hide it again.
		foreach (mHudDialogs.DialogId id in System.Enum.GetValues(typeof(mHudDialogs.DialogId)))
		{
			NGUITools.SetActive(GroupOf(id), false);
		}
		NGUITools.SetActive(refs.dialogBlocker, false);
	}

	/// <summary>
	/// The object that is the dialog on screen, or null for a dialog that has none.
	/// </summary>
	private static GameObject GroupOf(mHudDialogs.DialogId id)
	{
		// Some ids share one group: fbLoading and fbError both return fbLoadinglgGroup, and
		// videoNotAvailable and rewardNotAvailable both return FreeShopAdsNotAvailableDlgGrp. Ids
		// not listed, such as none and intantKarmaDialog, fall through to null.
		switch (id)
		{
			case mHudDialogs.DialogId.levelUp: return refs.dlgLevelUpGroup;
			case mHudDialogs.DialogId.needCoins: return refs.dlgNeedCoinsGroup;
			case mHudDialogs.DialogId.zombie: return refs.dlgZombieGroup;
			case mHudDialogs.DialogId.welcomeBack: return refs.welcomeDialogGroup;
			case mHudDialogs.DialogId.updateAvailable: return refs.updateDialogGroup;
			case mHudDialogs.DialogId.needKarmaPotion: return refs.needPotionDlgGroup;
			case mHudDialogs.DialogId.leaderBoardNotAvailable: return refs.leaderboardDlgGroup;
			case mHudDialogs.DialogId.internetRequired: return permanentRefs.internetAvailableDlgGroup;
			case mHudDialogs.DialogId.hallofFameLogin: return refs.hallOfFameLoginDlgGroup;
			case mHudDialogs.DialogId.exitGame: return refs.exitGameDlgGroup;
			case mHudDialogs.DialogId.fbRetrieve: return refs.fbRetriveDlgGroup;
			case mHudDialogs.DialogId.fbLoading: return refs.fbLoadinglgGroup;
			case mHudDialogs.DialogId.fbError: return refs.fbLoadinglgGroup;
			case mHudDialogs.DialogId.karmaPowerLocked: return refs.instantKarmaPowerLockedDialogGroup;
			case mHudDialogs.DialogId.changeUpcomingPrize: return refs.changeUpcomingPrizeDlg;
			case mHudDialogs.DialogId.EventOfferDialog: return refs.EventSaleOffer;
			case mHudDialogs.DialogId.eventGrantAWishRewardsCollect: return refs.GrantAWishEventRewardDlg;
			case mHudDialogs.DialogId.eventBreakEggsRewardsCollect: return refs.BreakEggsEventRewardsDlg;
			case mHudDialogs.DialogId.eventHiddenBoxAndPrizesCollect: return refs.HiddenBoxAndPrizesDlg;
			case mHudDialogs.DialogId.rateUsDialog: return refs.RateUsDlg;
			case mHudDialogs.DialogId.feedbackDialog: return refs.FeedbackDlg;
			case mHudDialogs.DialogId.starterPackSaleDialog: return refs.starterPackSaleOffer;
			case mHudDialogs.DialogId.adsConfirmationDialog: return refs.AdsConfirmationDlg;
			case mHudDialogs.DialogId.Menu: return refs.menuDlgGroup;
			case mHudDialogs.DialogId.videoNotAvailable: return permanentRefs.FreeShopAdsNotAvailableDlgGrp;
			case mHudDialogs.DialogId.rewardNotAvailable: return permanentRefs.FreeShopAdsNotAvailableDlgGrp;
			default: return null;
		}
	}

	private static void Queue(mHudDialogs.DialogId id)
	{
		mHudDialogs dialog = new mHudDialogs();
		dialog.id = id;
		Queue(dialog);
	}

	private static void Queue(mHudDialogs dialog)
	{
		queue.Add(dialog);
		// While a power-up runs, the entry only waits; it opens on a later call of
		// OpenQuedDlgIfAny made when no dialog is busy.
		if (!cHud.isPowerUpActive())
		{
			OpenQuedDlgIfAny();
		}
	}

	public static void OpenQuedDlgIfAny()
	{
		// Nothing opens while a dialog is busy or when nothing is waiting. This method does not
		// check for power-ups itself; Queue and CloseDialog check before calling it.
		if (dialogBusy || queue.Count == 0)
			return;

		// Takes the oldest entry first, so dialogs open in the order they were queued.
		mHudDialogs dialog = queue[0];
		queue.RemoveAt(0);
		currentDialogId = dialog.id;
		// The dialog is marked busy before it is shown, so a Queue call made while it is up only
		// adds to the list.
		dialogBusy = true;
		// Only the level-up and welcome-back dialogs carry data to fill in; the rest show their
		// groups as they are.
		if (dialog.id == mHudDialogs.DialogId.levelUp)
		{
			FillLevelUpDialog(dialog.level);
		}
		else if (dialog.id == mHudDialogs.DialogId.welcomeBack)
		{
			FillWelcomeBackDialog(dialog.welcomeDialogInfo);
		}
		NGUITools.SetActive(GroupOf(dialog.id), true);
		NGUITools.SetActive(refs.dialogBlocker, true);
	}

	public static void CloseDialog()
	{
		// Hides the group of whatever id is current, then frees the queue; an active power-up
		// keeps the next dialog waiting.
		NGUITools.SetActive(GroupOf(currentDialogId), false);
		NGUITools.SetActive(refs.dialogBlocker, false);
		currentDialogId = mHudDialogs.DialogId.none;
		dialogBusy = false;
		if (!cHud.isPowerUpActive())
		{
			OpenQuedDlgIfAny();
		}
	}

	/// <summary>
	/// Drops the queued dialogs of this type, so one that was queued twice shows once.
	/// </summary>
	public static void CancelDialogType(mHudDialogs.DialogId id)
	{
		// Only waiting entries are removed; a dialog of this id that is already open stays open.
		queue.RemoveAll(d => d.id == id);
	}

	#region Level up and welcome back
	public static void ShowLevelUpDialog(int level)
	{
		mHudDialogs dialog = new mHudDialogs();
		dialog.id = mHudDialogs.DialogId.levelUp;
		dialog.level = level;
		Queue(dialog);
	}

	private static void FillLevelUpDialog(int level)
	{
		refs.lblLevel.text = level.ToString();
		int offlineRegen = cData.GetOfflineRegenRate();
		// The rate is split into whole minutes and two-digit seconds. For 125, 125 / 60 = 2 and
		// 125 % 60 = 5, padded to 05, so the label reads 2:05.
		refs.offlineRegen.text = (offlineRegen / 60) + ":" + (offlineRegen % 60).ToString("00");
		refs.regenMax.text = cData.GetRegenMax().ToString();
		// This runs before the two reward slots below read gSimulation.levelupRewards.
		cData.SetLevelupRewards();
		FillLevelUpReward(gSimulation.levelupRewards[0], refs.reward1Potion, refs.reward1Coin, refs.reward1Token, refs.reward1Chip);
		FillLevelUpReward(gSimulation.levelupRewards[1], refs.reward2Potion, refs.reward2Coin, refs.reward2Token, refs.reward2Chip);
	}

	private static void FillLevelUpReward(mlevelupReward reward, GameObject potion, GameObject coin, GameObject token, UISprite chip)
	{
		// All four flags test the same rewardType, so at most one of the four icons is active; a
		// type other than these four hides them all.
		NGUITools.SetActive(potion, reward.rewardType == mlevelupReward.RewardType.potion);
		NGUITools.SetActive(coin, reward.rewardType == mlevelupReward.RewardType.coins25);
		NGUITools.SetActive(token, reward.rewardType == mlevelupReward.RewardType.token);
		NGUITools.SetActive(chip.gameObject, reward.rewardType == mlevelupReward.RewardType.chips);
	}

	/// <summary>
	/// Queues the welcome-back dialog with what the player earned while away.
	/// </summary>
	public static void ShowWelcomeBackDialog(mWelcomeBackDialogInfo info)
	{
		mHudDialogs dialog = new mHudDialogs();
		dialog.id = mHudDialogs.DialogId.welcomeBack;
		dialog.welcomeDialogInfo = info;
		Queue(dialog);
	}

	private static void FillWelcomeBackDialog(mWelcomeBackDialogInfo info)
	{
		refs.earnedCoins.text = info.earnedCoins.ToString();
		refs.level.text = info.level.ToString();
		refs.currentCoins.text = info.currentCoins.ToString();
		refs.xpToNextLevel.text = info.xpToNextLevel.ToString();
		refs.regenLimit.text = info.regenLimit.ToString();
		refs.spinCountLbl.text = info.spinTokensToAward.ToString();
		// A count above zero shows the reward part and zero shows the no-reward part; a negative
		// count shows neither.
		NGUITools.SetActive(refs.spin_reward, info.spinTokensToAward > 0);
		NGUITools.SetActive(refs.spin_no_reward, info.spinTokensToAward == 0);
		// The event part follows whether cEventsManager reports a valid event at the moment the
		// dialog opens, since filling happens on open.
		NGUITools.SetActive(refs.eventWelcomeDlg, cEventsManager.IsEventValid());
	}
	#endregion

	#region Queued dialogs
	public static void ShowNeedCoinsDialog() { Queue(mHudDialogs.DialogId.needCoins); }

	public static void SetNeedMoreCoinsDlgTimerText(string text)
	{
		refs.needCoinsDlgController.timerText.text = text;
	}

	public static void ShowZombieDialog() { Queue(mHudDialogs.DialogId.zombie); }

	public static void ShowExitGameDialog() { Queue(mHudDialogs.DialogId.exitGame); }

	public static void showNeedPotionDialog() { Queue(mHudDialogs.DialogId.needKarmaPotion); }

	public static void ShowHallOfFameLoginDialog() { Queue(mHudDialogs.DialogId.hallofFameLogin); }

	public static void ShowLeaderboardNotAvailableDlg() { Queue(mHudDialogs.DialogId.leaderBoardNotAvailable); }

	public static void ShowKarmaPowerLockedDialog() { Queue(mHudDialogs.DialogId.karmaPowerLocked); }

	public static void CloseKarmaPowerLockedDialog() { CloseDialog(); }

	/// <summary>
	/// Queues the change-upcoming-prize dialog; opening it ends the tutorial step whose arrow points
	/// at its button.
	/// </summary>
	public static void ShowChangeUpcomingDialog()
	{
		// These three steps run as soon as the method is called, even if the dialog itself still
		// waits in the queue.
		cAnalyticsInterface.PlayAreaNextPrizeOpen();
		cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepUpcomingPrizeChange);
		NGUITools.SetActive(cHud.refs.tutorialArrow, false);
		Queue(mHudDialogs.DialogId.changeUpcomingPrize);
	}

	public static void ShowRateUsDialog() { Queue(mHudDialogs.DialogId.rateUsDialog); }

	public static void HideRateUsDialog() { CloseDialog(); }

	public static void ShowFeedbackDialog() { Queue(mHudDialogs.DialogId.feedbackDialog); }

	public static void HideFeedbackDialog() { NGUITools.SetActive(refs.FeedbackDlg, false); }

	public static void ShowAdsConfirmationDialog() { Queue(mHudDialogs.DialogId.adsConfirmationDialog); }

	public static void HideAdsConfirmationDialog() { NGUITools.SetActive(refs.AdsConfirmationDlg, false); }

	public static void ShowStarterPackOfferDialog() { Queue(mHudDialogs.DialogId.starterPackSaleDialog); }

	public static void ShowEventRewardsCollectDialog()
	{
		switch (cEventsManager.GetEventRewardType())
		{
			case cEventsManager.EventRewardType.GrantAWish: Queue(mHudDialogs.DialogId.eventGrantAWishRewardsCollect); break;
			case cEventsManager.EventRewardType.BreakEggs: Queue(mHudDialogs.DialogId.eventBreakEggsRewardsCollect); break;
			case cEventsManager.EventRewardType.PrizesAndHiddenBox: Queue(mHudDialogs.DialogId.eventHiddenBoxAndPrizesCollect); break;
		}
	}

	public static void HideGrantAWishEventRewardsCollectDialog() { CloseDialog(); }
	#endregion

	#region Facebook
	public static void ShowFBLoadingDialog()
	{
		Queue(mHudDialogs.DialogId.fbLoading);
		// The loading animation and the hidden OK button are set on the group shared with fbError
		// right after queueing, whether or not the dialog has opened yet.
		NGUITools.SetActive(refs.fbDlgLoadingAnim, true);
		NGUITools.SetActive(refs.fbDlgOKBtn, false);
	}

	public static void ShowFBErrorDialog(string message, string title)
	{
		// An open loading dialog is closed first so the error, which uses the same group, can take
		// its place instead of waiting behind it.
		if (currentDialogId == mHudDialogs.DialogId.fbLoading)
			CloseDialog();
		refs.fbErrorTitle.text = title;
		refs.fbError.text = message;
		Queue(mHudDialogs.DialogId.fbError);
		NGUITools.SetActive(refs.fbDlgLoadingAnim, false);
		NGUITools.SetActive(refs.fbDlgOKBtn, true);
	}

	public static void ShowFbRetrieveDialog(int serverXp)
	{
		if (currentDialogId == mHudDialogs.DialogId.fbLoading)
			CloseDialog();
		Queue(mHudDialogs.DialogId.fbRetrieve);
		refs.fbRetriveLevel.text = serverXp.ToString();
	}

	public static void CloseFBDlg()
	{
		// Only a loading or error dialog is closed; when any other dialog is current, nothing
		// happens.
		if (currentDialogId == mHudDialogs.DialogId.fbLoading || currentDialogId == mHudDialogs.DialogId.fbError)
			CloseDialog();
	}
	#endregion

	#region Offers
	public static void ShowSpecialOfferDialog()
	{
		isOfferDialogBeingShown = true;
		NGUITools.SetActive(refs.specialOfferDlgGroup, true);
	}

	public static void HideSpecialOfferDialog()
	{
		isOfferDialogBeingShown = false;
		NGUITools.SetActive(refs.specialOfferDlgGroup, false);
	}

	/// <summary>
	/// These offer groups are shown without the queue, the blocker or currentDialogId.
	/// </summary>
	public static void ShowSpecialSaleOfferDialog() { NGUITools.SetActive(refs.specialSaleOffer, true); }

	public static void ShowBumberSaleOfferDialog() { NGUITools.SetActive(refs.bumperSaleOffer, true); }

	public static void ShowEventSaleOfferDialog() { NGUITools.SetActive(refs.EventSaleOffer, true); }

	public static void HideEventSaleOfferDialog() { NGUITools.SetActive(refs.EventSaleOffer, false); }
	#endregion

	#region Instant karma
	public static void ShowInstantKarmaDialog()
	{
		// Sets currentDialogId but not dialogBusy, so the queue can still open a dialog while this
		// one is up; this dialog uses its own blocker.
		currentDialogId = mHudDialogs.DialogId.intantKarmaDialog;
		UpdateInstantKarmaDialogCurrency();
		NGUITools.SetActive(refs.instantKarmaDialogGroup, true);
		NGUITools.SetActive(refs.instantKarmaDlgBlocker, true);
	}

	public static void CloseInstantKarmaDialog()
	{
		NGUITools.SetActive(refs.instantKarmaDialogGroup, false);
		NGUITools.SetActive(refs.instantKarmaDlgBlocker, false);
		// Clears the id only while it still belongs to this dialog, so an id set meanwhile by
		// another dialog is kept.
		if (currentDialogId == mHudDialogs.DialogId.intantKarmaDialog)
			currentDialogId = mHudDialogs.DialogId.none;
	}

	public static void UpdateInstantKarmaDialogCurrency()
	{
		refs.instantKarmaCount.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
		refs.freeInstantKarmaCount.text = cMasterPrefs.Instance.InstantKarmaFreeTries.ToString();
		NGUITools.SetActive(refs.instantKarmaFreeTries, cMasterPrefs.Instance.InstantKarmaFreeTries > 0);
		UpdateKarmaDlgBuyBtn();
	}

	public static void UpdateKarmaDlgBuyBtn()
	{
		// The buy button shows only when no instant karma is held.
		NGUITools.SetActive(refs.instantKarmaBuyBtn, cMasterPrefs.Instance.InstantKarmaCount == 0);
	}
	#endregion

	#region Purchases and the free shop (dialogs on the permanent UI)
	public static void EnableWaiter()
	{
		// The waiter is the permanent UI's shop blocker; ShowPurchaseDialog hides it again before
		// showing a message.
		NGUITools.SetActive(permanentRefs.shopDlgBlocker, true);
	}

	public static void DisableWaiter()
	{
		NGUITools.SetActive(permanentRefs.shopDlgBlocker, false);
	}

	private static void ShowPurchaseDialog(GameObject text)
	{
		// The waiter is removed first. The given object is then compared with each of the four
		// messages, so exactly one of them is active when it is one of the four.
		DisableWaiter();
		NGUITools.SetActive(permanentRefs.purchaseTxtError, text == permanentRefs.purchaseTxtError);
		NGUITools.SetActive(permanentRefs.purchaseTxtInternet, text == permanentRefs.purchaseTxtInternet);
		NGUITools.SetActive(permanentRefs.purchaseTxtSettings, text == permanentRefs.purchaseTxtSettings);
		NGUITools.SetActive(permanentRefs.purchaseTxtLoginGoogle, text == permanentRefs.purchaseTxtLoginGoogle);
		NGUITools.SetActive(permanentRefs.purchaseDlgGroup, true);
	}

	public static void ShowErrorDialog() { ShowPurchaseDialog(permanentRefs.purchaseTxtError); }

	public static void ShowNetworkDialog() { ShowPurchaseDialog(permanentRefs.purchaseTxtInternet); }

	public static void ShowEnableIOSPaymentsDialog() { ShowPurchaseDialog(permanentRefs.purchaseTxtSettings); }

	public static void ShowGoogleLoginError() { ShowPurchaseDialog(permanentRefs.purchaseTxtLoginGoogle); }

	public static void ClosePurchaseDialog()
	{
		NGUITools.SetActive(permanentRefs.purchaseDlgGroup, false);
	}

	/// <summary>
	/// Shows a dialog of the permanent UI at once, over any screen and beside the queue: its own
	/// button hides it and clears its id (eInternetAvailableDlg, eFreeShopDlgClose), as leaving the
	/// shop does. It takes the current id only from no dialog, so an open dialog's buttons still find
	/// theirs.
	/// </summary>
	private static void ShowPermanentDialog(mHudDialogs.DialogId id)
	{
		if (currentDialogId == mHudDialogs.DialogId.none)
			currentDialogId = id;
		NGUITools.SetActive(GroupOf(id), true);
	}

	public static void ShowInternetRequiredDlg() { ShowPermanentDialog(mHudDialogs.DialogId.internetRequired); }

	public static void ShowVideoNotAvailableDlg() { ShowFreeShopDialog(mHudDialogs.DialogId.videoNotAvailable); }

	public static void ShowRewardNotAvailableDlg() { ShowFreeShopDialog(mHudDialogs.DialogId.rewardNotAvailable); }

	private static void ShowFreeShopDialog(mHudDialogs.DialogId id)
	{
		ShowPermanentDialog(id);
		// Only the free-shop dialogs add this blocker; ShowInternetRequiredDlg shows its group
		// without it.
		NGUITools.SetActive(permanentRefs.freeShopDlgBlocker, true);
	}

	public static void HideInternetDialog()
	{
		NGUITools.SetActive(permanentRefs.internetAvailableDlgGroup, false);
		// As with instant karma, the id is cleared only if this dialog still holds it.
		if (currentDialogId == mHudDialogs.DialogId.internetRequired)
			currentDialogId = mHudDialogs.DialogId.none;
	}
	#endregion
}
