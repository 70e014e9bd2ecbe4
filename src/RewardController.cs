/*
 * Turns finished video ads and flying box clicks into currency. Both paths first refill the shared
 * _rewardDict with amounts from RewardSetter, using video or gift values. GiveReward then adds the
 * amount through cData and refreshes whichever open screen shows that currency. ShowReward
 * displays a notification with the same amount. Video rewards also record a potion timestamp,
 * which AdsOnInstantKarmaDlg reads, and send an analytics impression.
 */
using UnityEngine;
using System.Collections.Generic;

public class RewardController : MonoBehaviour
{
	Dictionary<RewardType,int> _rewardDict; 
	private RewardSetter m_RewardSetter;

	public static System.Action OnRewrdReceived;

	void Start()
	{
		DontDestroyOnLoad(gameObject);
		_rewardDict = new Dictionary<RewardType, int>();
		m_RewardSetter = new RewardSetter();
	}

	void OnEnable()
	{
		cFlyingBox.OnFlyingBoxRewardReceived += OnFlyingBoxClicked;
		cAdsManager.OnVideoAdFinished += AdFinished;
	}

	void OnDisable()
	{
		cFlyingBox.OnFlyingBoxRewardReceived -= OnFlyingBoxClicked;
		cAdsManager.OnVideoAdFinished -= AdFinished;
	}

	//After Flying Box prize received
	void OnFlyingBoxClicked(RewardType rewardType)
	{
		// The refill must come first. Both paths share one dictionary, so without it a flying box
		// would pay the last video amount, for example 20 coins instead of 5, or the first lookup
		// would throw KeyNotFoundException.
		m_RewardSetter.SetFreeRewards(_rewardDict);
		GiveReward(AdPlacement.Fairy, rewardType);
		ShowReward (rewardType);
	}

	void AdFinished(AdPlacement placement, RewardType rewardType) 
	{
		m_RewardSetter.SetVideoRewards(_rewardDict);
		SetTimeStampForPotion (rewardType);
		GiveReward(placement, rewardType);
		ShowReward (rewardType);
		SendAnalyticsEvent(placement, rewardType);
	}

	void GiveReward(AdPlacement placement, RewardType rewardType)
	{
		switch(rewardType)
		{
		case RewardType.Bucks:
			cData.AddDollars(_rewardDict[rewardType]);
			break;

		case RewardType.Coins:
			cData.AddCoins(_rewardDict[rewardType]);				
			break;

		case RewardType.GoldBars:
			cData.AddGoldbars(_rewardDict[rewardType]);
			if(cUI.activeId == cUI.UI.slotMachine)
			{
				cSlot.UpdateNewsFeed();
			}
			break;

		case RewardType.SpinTokens:
			cData.AddSpinTokens(_rewardDict[rewardType]);
			if(cUI.activeId == cUI.UI.grandWheel)
			{
				cWheel.UpdateNewsFeed();
			}
			break;

		// When the instant karma dialog is open, potions refresh that dialog and the HUD;
		// otherwise only Fairy rewards update the HUD count.
		case RewardType.Potions:
			cData.AddPotions(_rewardDict[rewardType]);
			if(cHudDialogs.currentDialogId == mHudDialogs.DialogId.intantKarmaDialog)
			{
				cHudDialogs.UpdateInstantKarmaDialogCurrency();
				cHud.UpdatePotionCount(); // update currency items in hud already on screen
			}
			else if(placement == AdPlacement.Fairy)
			{
				cHud.UpdatePotionCount();
			}
			break;

		default:break;
		}
	}

	void ShowReward(RewardType rewardType)
	{
		cLabNotification.showOfferNotification(_rewardDict[rewardType],rewardType);
	}

	void SendAnalyticsEvent(AdPlacement placement, RewardType rewardType)
	{
		cAnalyticsInterface.AdImpression(placement, rewardType);
	}

	void SetTimeStampForPotion(RewardType rewardType)
	{
		if(rewardType == RewardType.Potions)
		{
			cMasterPrefs.Instance.VideoForPotionTimeStamp=cUtils.ConvertFromTimeToUnix(System.DateTime.Now);
		}
	}
}
