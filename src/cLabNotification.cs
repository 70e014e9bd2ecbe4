/*
 * Shows a sliding banner, one at a time, for upgrades that have started or completed and for
 * reward offers. Initialize must run first: it finds the persistent UI object whose components
 * host the coroutines and hold the labels, icons and tweens. ShowNotification packs a request into
 * a NotificationQ and either starts StartNotification at once or, while notificationBusy is set,
 * appends the request to queue. Each run slides the banner up, holds it, slides it back and then
 * starts the oldest queued request, so requests play in arrival order.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public static class cLabNotification
{
	public static GameObject uiLabNotification;
	public static pLabNotifications refs;
    public static  pUICommonReferences commonRefs;
	/// <summary>
	/// Tween to restore after an offer banner borrows refs.tween; for upgrade banners it is
	/// refs.tween itself, so restoring it changes nothing.
	/// </summary>
	private static TweenPosition tempTween;
	public static AppstateHelper permanentRefs;
	/// <summary>
	/// Set before StartNotification first yields and cleared after the slide-out, so while it is
	/// true every new request goes to queue.
	/// </summary>
	public static bool notificationBusy = false;

	public static int kOfferTypeCoins = 1;
	public static int kOfferTypeBucks = 2;
	public static int kOfferTypeTokens = 3;

	/// <summary>
	/// Seconds a started-upgrade banner stays up during the upgrade tutorial;
	/// SetTutorialUpgradeDuration replaces it.
	/// </summary>
	private static int tutorialUpgradeDuration = gConstants.TUTORIAL_UPGRADE_TIME;

	/// <summary>
	/// Offer requests fill only the offer fields and upgrade requests only the upgrade fields; the
	/// rest keep their defaults.
	/// </summary>
	public struct NotificationQ
	{
		public int upgradeId;
		public int level;
		public bool upgradeStarted; 
		public UpgradeType type; 
		public bool instant;
		public int offerCount;
		public int offerType;
		public bool isOfferNotification;
	}

	public static List<NotificationQ> queue = new List<NotificationQ>();

	/// <summary>
	/// Indexed by upgradeId minus one, so Chip upgrade 1 shows the first entry; upgradeId must run
	/// from 1 to the length of its type's array.
	/// </summary>
	public static string[] coinNames = new string[] { "BONUS\nCHIP", "XP CHIP", "MAD\nMAGNET", "KARMA\nCHIP", "BLITZ CHIP", "COMET\nCHIP" ,"PORTAL\nCHIP","PRIZE CHIP", "BUCK CHIP", "JOKER\nCHIP"};
	public static string[] karmaNames = new string[] { "COIN\nSHIELD", "COIN\nQUAKE", "MEGA\nDOZER", "COIN\nCANNON", "COIN\nTORNADO", "COIN\nQUAKE", "PHARAOH\nMAGIC"
		, "MEGA\nDOZER", "DOZER\nWALL", "SAND\nSTORM"};
	public static string[] specialNames = new string[] { "COIN\nREGEN", "REGEN MAX", "PRIZE LUCK", "CHIPS\nLUCK" };

    public static void Initialize()
    {
        permanentRefs = GameObject.Find("permanentUI").GetComponent<AppstateHelper>();
        uiLabNotification = permanentRefs.uiLabNotification;
        refs = uiLabNotification.GetComponent<pLabNotifications>();
    }

	public static void ShowNotification(UpgradeType type, int upgradeId, int level, bool upgradeStarted , bool instant = false , bool isOfferNotification = false , int count = 1  , int offertType = 1)
	{
		NotificationQ notification = new NotificationQ();

		if (isOfferNotification) {
			Debug.Log ("show offer notification called.........."+isOfferNotification);
			notification.isOfferNotification = true;
			notification.offerType = offertType;
			notification.offerCount = count;
		} else {
			notification.upgradeId = upgradeId;
			notification.level = level;
			notification.upgradeStarted = upgradeStarted;
			notification.type = type;
			notification.instant = instant;
		}
		if (notificationBusy)
        {
			queue.Add (notification);
		}
        else
        {
			permanentRefs.StartCoroutine (StartNotification (notification));
		}
	}

	/// <summary>
	/// Queues an offer banner and refreshes the currency shown on whichever screen is open; a
	/// reward type outside the five handled here adds nothing.
	/// </summary>
	public static void showOfferNotification(int count , RewardType type){
		if (type == RewardType.Coins) {
			Debug.Log ("Type coins");
			ShowNotification (UpgradeType.Chip, 0, 0, false,false,true,count , kOfferTypeCoins);
            if (cUI.activeId == cUI.UI.mainMenu)
            {
                cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
                                
            }
			else if (cUI.activeId == cUI.UI.shop)
			{
				cShop.RefreshLabels();
			}
		} else if (type == RewardType.Bucks) {
			Debug.Log ("Type bucks");
			ShowNotification (UpgradeType.Chip, 0, 0, false,false,true,count , kOfferTypeBucks);
			if (cUI.activeId == cUI.UI.shop)
			{
				cShop.RefreshLabels();
			}
			else if (cUI.activeId == cUI.UI.coinLab)
			{
				cCoinLab.RefreshBucks();
			}
		} else if (type == RewardType.SpinTokens) {
			ShowNotification (UpgradeType.Chip, 0, 0, false,false,true,count , kOfferTypeTokens);
			Debug.Log ("Type tokens");
			if (cUI.activeId == cUI.UI.shop)
			{
				cShop.RefreshLabels();
			}
			else if (cUI.activeId == cUI.UI.grandWheel)
			{
				cWheel.RefreshTokenDisplay();
			}
		}else if (type == RewardType.GoldBars) {
			// Offer type 4 selects the gold bar panel in StartNotification, and 5 below selects
			// the potion panel.
			ShowNotification (UpgradeType.Chip, 0, 0, false,false,true,count , 4);
				Debug.Log ("Type tokens");
			if (cUI.activeId == cUI.UI.shop)
			{
				cShop.RefreshLabels();
			}
			else if (cUI.activeId == cUI.UI.slotMachine)
			{
					cSlot.RefreshLabels();
			}
		}
		else if (type == RewardType.Potions) {
			ShowNotification (UpgradeType.Chip, 0, 0, false,false,true,count , 5);
			Debug.Log ("Type tokens");
			if (cUI.activeId == cUI.UI.shop)
			{
				cShop.RefreshLabels();
			}
			else if (cUI.activeId == cUI.UI.mainMenu)
				cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
		}
	}

	static IEnumerator StartNotification(NotificationQ item)
	{
		NGUITools.SetActive(uiLabNotification, true);
		// StartCoroutine runs this body at once up to its first yield, so setting the flag here
		// makes a second request in the same frame queue instead of starting.
		notificationBusy = true;
		if (item.isOfferNotification) {
			NGUITools.SetActive (refs.tweenOfferNotification.gameObject, true);
			NGUITools.SetActive (refs.offer_slide, true);
			try{
				cAudio.PlaySound (cAudio.Sound.upgradeStarted);
			}
			catch(Exception e){
				Debug.Log (e.Message);
			}
			// The offer tween stands in for refs.tween so the shared slide code below moves the
			// offer panel; the original is restored once the banner is hidden.
			NGUITools.SetActive (refs.tween.gameObject, false);
			tempTween = refs.tween;
			refs.tween = refs.tweenOfferNotification;
			// All five offer panels are hidden first so only the one matching offerType shows; an
			// unknown type leaves all of them hidden.
			NGUITools.SetActiveSelf (refs.coinsOffer, false);
			NGUITools.SetActiveSelf (refs.bucksOffer, false);
			NGUITools.SetActiveSelf (refs.spinTokenOffer, false);
			NGUITools.SetActiveSelf (refs.goldBarOffer, false);
			NGUITools.SetActiveSelf (refs.potionOffer, false);
			if (item.offerType == kOfferTypeCoins) {
				refs.coinsCount.text = item.offerCount.ToString ();
				NGUITools.SetActiveSelf (refs.coinsOffer, true);

			} else if (item.offerType == kOfferTypeBucks) {
				refs.bucksCount.text = item.offerCount.ToString ();
				NGUITools.SetActiveSelf (refs.bucksOffer, true);
			} else if (item.offerType == kOfferTypeTokens) {
				refs.tokenCount.text = item.offerCount.ToString ();
				NGUITools.SetActiveSelf (refs.spinTokenOffer, true);
			}
			else if (item.offerType == 4) {
				refs.goldBarCount.text = item.offerCount.ToString ();
					NGUITools.SetActiveSelf (refs.goldBarOffer, true);
			}
			else if (item.offerType == 5) {
				refs.potionCount.text = item.offerCount.ToString ();
					NGUITools.SetActiveSelf (refs.potionOffer, true);
			} else {
				Debug.Log ("Invalid offer type");
			}
		} else {
			tempTween = refs.tween;
			NGUITools.SetActive (refs.tweenOfferNotification.gameObject, false);
			NGUITools.SetActive (refs.tween.gameObject, true);
			if (item.upgradeStarted)
			{
				NGUITools.SetActive(refs.bgStarted, true);
				NGUITools.SetActive(refs.bgCompleted, false);
				// While the upgrade-complete tutorial step reports incomplete, tutorial info
				// replaces the started image and the hold uses tutorialUpgradeDuration instead of
				// 3 s.
				if (cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeComplete))
				{
					refs.tutorialInfoGroup.SetActive(true);
					refs.upgradeStartedImage.SetActive(false);
				}
				else
				{
					refs.tutorialInfoGroup.SetActive(false);
					refs.upgradeStartedImage.SetActive(true);
				}
		        cAudio.PlaySound (cAudio.Sound.upgradeStarted);
			}
			else
			{
				NGUITools.SetActive(refs.bgStarted, false);
				NGUITools.SetActive(refs.bgCompleted, true);
				cAudio.PlaySound(cAudio.Sound.upgradeComplete);
				// Completing Chip upgrade 1 is what marks the upgrade-complete tutorial step done.
				if (item.upgradeId == 1 && item.type == UpgradeType.Chip)
				{
					cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepUpgradeComplete);
				}

				if (cTutorialData.ShouldShowTutorial(TutorialSteps.tStepKarmaPotion))
				{
					cHud.ShowKarmTurorialArrow();
				}
			}	

			refs.level.text= item.level.ToString();

			// The banner objects are reused between requests, so every icon is hidden before the
			// one for this upgrade is shown.
			for (int i=0;i<refs.iconCoins.Length;i++){
				NGUITools.SetActive(refs.iconCoins[i], false);
			}
			for (int i=0;i<refs.iconKarma.Length;i++){
				NGUITools.SetActive(refs.iconKarma[i], false);
			}
			for (int i=0;i<refs.iconSpeical.Length;i++){
				NGUITools.SetActive(refs.iconSpeical[i], false);
			}
			if (item.type == UpgradeType.Chip)
			{
				refs.title.text = coinNames[item.upgradeId-1];
				NGUITools.SetActive(refs.iconCoins[item.upgradeId-1], true);
			}
			else if (item.type == UpgradeType.Karma)	
			{
				refs.title.text = karmaNames[item.upgradeId-1];
				NGUITools.SetActive(refs.iconKarma[item.upgradeId-1], true);
			}
			else
			{
				refs.title.text = specialNames[item.upgradeId - 1];
				NGUITools.SetActive(refs.iconSpeical[item.upgradeId - 1], true);
			}
		}

		refs.tween.from.y = -570;
		refs.tween.to.y = -403;
		refs.tween.enabled = true;
		refs.tween.Reset();
		// Offer banners wait 1 s for the reward sound and then hold 3 s more, about 4 s in all
		// before sliding out.
		if (item.isOfferNotification)
		{
			yield return new WaitForSeconds (1f);
			cAudio.PlaySound (cAudio.Sound.rewardCollected);
		}

		if (item.upgradeStarted && cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeComplete))
		{
			yield return new WaitForSeconds(tutorialUpgradeDuration);
		}
		else
		{
			yield return new WaitForSeconds (3f);
		}
        
		// Reverses the slide back down to -570, then waits 1 s before hiding the banner.
		refs.tween.from.y = -403;
		refs.tween.to.y = -570;
		refs.tween.enabled = true;
		refs.tween.Reset();

		yield return new WaitForSeconds (1f);		

		refs.tween = tempTween;

		NGUITools.SetActive(uiLabNotification, false);

		notificationBusy = false;

		// The next coroutine sets the busy flag again before it first yields, and its item is
		// removed from the front of the queue only after it has begun.
		if (queue.Count > 0)
		{
			NotificationQ item2 = queue[0];			
			NGUITools.SetActive(uiLabNotification, true);
			
			refs.StartCoroutine(StartNotification(item2));
			queue.RemoveAt(0);
		}
        cHud.UpdateQuestBtnCounter();
    }

	/// <summary>
	/// Swaps in the super icon and label for three karma types once their super tier quest card is
	/// revealed; any other case leaves the sprite and label as they were.
	/// </summary>
	private static void SetKarma(int karmaType, UISprite karmaSprite, UILabel karmaLabel)
	{
		if(karmaType == cKarma.PHARAOH_MAGIC && cQuestData.IsQuestCardRevealed(gConstants.kSuperCannonTier))
		{
			karmaSprite.spriteName = "img_icon_karma_11";
			karmaLabel.text = "SUPER\nMAGIC";
		}
		else if(karmaType == cKarma.MONKEY_MEGA_DOZER && cQuestData.IsQuestCardRevealed(gConstants.kSuperMegaDozerTier))
		{
			karmaSprite.spriteName = "img_icon_karma_12";
			karmaLabel.text = "SUPER\nDOZER";
		}
		else if(karmaType == cKarma.DOZER_WALL && cQuestData.IsQuestCardRevealed(gConstants.kSuperWallsTier))
		{
			karmaSprite.spriteName = "img_icon_karma_13";
			karmaLabel.text = "SUPER\nWALLS";
		}
	}

	public static void UpdateTutorialUpgradeTimer(int timeLeft)
	{
		refs.tutorialUpgradeTimer.text = timeLeft.ToString();
	}

	public static void SetTutorialUpgradeDuration(int duration)
	{
		tutorialUpgradeDuration = duration;
	}
}
