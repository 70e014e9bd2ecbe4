/*
 * Turns game actions into analytics events. Most methods build a string-keyed parameter
 * dictionary, usually turning values into text, and send it under a colon-separated event name
 * through cAnalytics.LogEventWithParameters. They then send a shorter form of the same event
 * through cAnalytics.LogGADesignEvent. The last five methods instead send a single custom event
 * through cUnityAnalytics. Several methods read live state at call time (cUI.sender,
 * cUI.redirectOnCloseUI, cMasterPrefs level, coins and currencies, gSimulation fields), so callers
 * must set that state before logging. The only state this class keeps is the pair of coin
 * counters, which PlayAreaEnd turns into a rate and then clears.
 */
using System.Collections.Generic;
using UnityEngine;

public static class cAnalyticsInterface
{
	private const string Bank_Open = "Bank:Open";
	private const string Bank_IAP_Try = "Bank:IAP:Try";
	private const string Bank_IAP_Success = "Bank:IAP:Success";
	/// <summary>
	/// SoftCurrency chooses between these two names by the sign of the amount.
	/// </summary>
	private const string Soft_Currency_Earned = "Currency:Earned";
	private const string Soft_Currency_Consumed = "Currency:Consumed";
	/// <summary>
	/// These are running totals fed from outside this class. PlayAreaEnd reads both to get the
	/// banked percentage, then sets both back to zero, so each end event covers only the coins
	/// counted since the previous one.
	/// </summary>
	public static float coinsBanked = 0;
	public static float coinsGuttered = 0;
	public static void BankOpen()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		// cUI.sender is read at call time, so it must already name the screen that opened the
		// bank. Its text is both the parameter value and the design event value.
		eventParams.Add("Sender", cUI.sender.ToString());
		cAnalytics.LogEventWithParameters(Bank_Open, eventParams);

		cAnalytics.LogGADesignEvent("Bank_Open", cUI.sender.ToString());
	}
//==================================CONSUMABLE==================================//
	public static void BankIAPTry(string producId)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("IAP_Item", producId);
		cAnalytics.LogEventWithParameters(Bank_IAP_Try, eventParams);

		cAnalytics.LogGADesignEvent("IAP_Item", producId);
	}
	public static void UserPaid()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("Level", cMasterPrefs.Instance.Level.ToString());
		cAnalytics.LogEventWithParameters("User:Paid", eventParams);

		// The design event takes the level as a number with a separate label, while the parameter
		// above carries it as text.
		cAnalytics.LogGADesignEvent("User:Paid", "Level", cMasterPrefs.Instance.Level);
	}
	public static void BankIAPSuccess(string producId, float price, int quantity)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("IAP_Item", producId);
		// The parameter carries the price as text exactly as given, while the business event below
		// carries it converted.
		eventParams.Add("IAP_Item_Price", price.ToString());
		// This reads cUI.redirectOnCloseUI, not cUI.sender as BankOpen does, so both events record
		// whatever that field holds when the purchase result is logged.
		eventParams.Add("Sender", cUI.redirectOnCloseUI.ToString());
		cAnalytics.LogEventWithParameters(Bank_IAP_Success, eventParams);

		// The price is sent in whole cents, rounded, so 2.99 becomes 299.
		cAnalytics.LogGABusinessEvent(Bank_IAP_Success, producId, (int)System.Math.Round(price * 100), "USD");
		cAnalytics.LogGADesignEvent("Bank:IAP:Success:Sender", cUI.redirectOnCloseUI.ToString());
	}
	public static void BankIAPCancel(string producId)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("IAP_Item", producId);

		cAnalytics.LogEventWithParameters("Bank:IAP:Cancel", eventParams);
		cAnalytics.LogGADesignEvent("Bank:IAP:Cancel", producId);
	}
	public static void BankIAPFailed(string producId)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("IAP_Item", producId);
		cAnalytics.LogEventWithParameters("Bank:IAP:Failed", eventParams);

		cAnalytics.LogGADesignEvent("Bank:IAP:Failed", producId);
	}
//==================================FREE====================================
	public static void BankFree()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		// Like BankIAPSuccess, this reports cUI.redirectOnCloseUI as it stands at call time.
		eventParams.Add("Sender", cUI.redirectOnCloseUI.ToString());
		cAnalytics.LogEventWithParameters("Bank:Free", eventParams);

		cAnalytics.LogGADesignEvent("Bank:Free", cUI.redirectOnCloseUI.ToString());
	}
	public static void BankFreeHud()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		// The fixed sender text marks the HUD entry point. Otherwise this matches BankFree and
		// shares its event name.
		eventParams.Add("Sender", "HUD_Special_Free");
		cAnalytics.LogEventWithParameters("Bank:Free", eventParams);

		cAnalytics.LogGADesignEvent("Bank:Free", "HUD_Special_Free");
	}
	public static void BankFreeEarned(string option, string CurrencyType, int count)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("Free_Option", option);
		eventParams.Add("Currency_Type", CurrencyType);
		// count reaches the first channel as text and the design event as a number.
		eventParams.Add("Coins_Earned", count.ToString());

		cAnalytics.LogEventWithParameters("Bank:Free:Earned", eventParams);

		cAnalytics.LogGADesignEvent("Bank:Free:Earned", option, count);
	}
	public static void PlayAreaStart()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("Level", cMasterPrefs.Instance.Level.ToString());
		cAnalytics.LogEventWithParameters("PlayArea:Start", eventParams);
		cAnalytics.LogGADesignEvent("PlayArea:Start", "Level", cMasterPrefs.Instance.Level);
	}
	public static void PlayAreaEnd()
	{
		// This is the percentage of coins banked out of all coins counted. For example, 30 banked
		// and 10 guttered give 30 / 40 * 100 = 75. With nothing banked the rate stays 0, which
		// also avoids dividing 0 by 0 when both counters are zero.
		float successRate = 0f;
		if (coinsBanked > 0)
		{
			successRate = coinsBanked / (coinsBanked + coinsGuttered) * 100;
		}
		// The counters are reset right after reading, so the next play area counts from zero.
		coinsBanked = 0;
		coinsGuttered = 0;
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		// The key is the level itself rather than a fixed label, so each level appears as its own
		// parameter name, with the rate as its value.
		eventParams.Add(cMasterPrefs.Instance.Level.ToString(), successRate.ToString());
		cAnalytics.LogEventWithParameters("PlayArea:End", eventParams);

		// The cast drops the fraction, so a rate of 66.7 is sent as 66.
		cAnalytics.LogGADesignEvent("PlayArea:End", cMasterPrefs.Instance.Level.ToString(), "Bank_Rate", (int) successRate);
	}
	public static void PlayAreaPU(string karmaType, string karmaLevel)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("PU_ID", karmaType);
		eventParams.Add("PU_Stage", karmaLevel);
		cAnalytics.LogEventWithParameters("PlayArea:PU", eventParams);

		cAnalytics.LogGADesignEvent("PlayArea:PU", karmaType, karmaLevel);
	}
	public static void PlayAreaCoinTry()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("CoinStock", cMasterPrefs.Instance.Coins.ToString());
		cAnalytics.LogEventWithParameters("PlayArea:Coin:Try", eventParams);

		// The current coin stock is passed as a number here, while the parameter above carries it
		// as text.
		cAnalytics.LogGADesignEvent("PlayArea:Coin:Try", cMasterPrefs.Instance.Coins);
	}
	public static void PlayAreaKarmaTry()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("CoinStock", cMasterPrefs.Instance.Coins.ToString());
		cAnalytics.LogEventWithParameters("PlayArea:Karma:Try", eventParams);
		cAnalytics.LogGADesignEvent("PlayArea:Karma:Try", cMasterPrefs.Instance.Coins);
	}
	public static void PlayAreaKarmaSelected(string karmaType)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("Karma_ID", karmaType);
		cAnalytics.LogEventWithParameters("PlayArea:Karma:Selected", eventParams);
		cAnalytics.LogGADesignEvent("PlayArea:Karma", karmaType);
	}
	public static void PlayAreaMenu()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("CoinStock", cMasterPrefs.Instance.Coins.ToString());
		cAnalytics.LogEventWithParameters("PlayArea:Menu", eventParams);
		cAnalytics.LogGADesignEvent("PlayArea:Menu", cMasterPrefs.Instance.Coins);
	}
	public static void PlayAreaLevelUp()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("Level", cMasterPrefs.Instance.Level.ToString());
		eventParams.Add("Gold_Bars", cMasterPrefs.Instance.GoldBars.ToString());
		eventParams.Add("Bucks", cMasterPrefs.Instance.Dollars.ToString());

		cAnalytics.LogEventWithParameters("PlayArea:LevelUp", eventParams);
		// The level is built into the event name, so level 5 gives PlayArea:LevelUp:5_GB and
		// PlayArea:LevelUp:5_Bucks, each carrying the current gold bars or dollars.
		cAnalytics.LogGADesignEvent("PlayArea:LevelUp:" + cMasterPrefs.Instance.Level.ToString() + "_GB", cMasterPrefs.Instance.GoldBars);
		cAnalytics.LogGADesignEvent("PlayArea:LevelUp:" + cMasterPrefs.Instance.Level.ToString() + "_Bucks", cMasterPrefs.Instance.Dollars);
	}
	public static void PlayAreaPrize(int prizeId, int prizeColor)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		// The id and color are joined with an underscore, so prize 4 of color 2 becomes 4_2.
		eventParams.Add("Prize_Id", prizeId + "_" + prizeColor);
		eventParams.Add("Level", cMasterPrefs.Instance.Level.ToString());

		cAnalytics.LogEventWithParameters("PlayArea:Prize", eventParams);
		cAnalytics.LogGADesignEvent("PlayArea:Prize", prizeId + "_" + prizeColor);
	}
	public static void MenuSelected(string button)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("Button", button);
		cAnalytics.LogEventWithParameters("Menu:Selected", eventParams);
		cAnalytics.LogGADesignEvent("Menu:Selected", button);
	}
	public static void QuestCardCompleted()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		// The tier is the key and the level is the value, giving one entry per call.
		eventParams.Add(gSimulation.currentTier.ToString(), cMasterPrefs.Instance.Level.ToString());
		cAnalytics.LogEventWithParameters("Quest:Card:Completed", eventParams);
		cAnalytics.LogGADesignEvent("Quest:Card:Completed", gSimulation.currentTier.ToString(), cMasterPrefs.Instance.Level);
	}
	public static void QuestCellunlocked(int cellId)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		// The key is the tier's text followed directly by the cell id digits, while the design
		// event below carries only the cell id.
		eventParams.Add(gSimulation.currentTier + cellId.ToString(), cMasterPrefs.Instance.Level.ToString());
		cAnalytics.LogEventWithParameters("Quest:Cell:unlocked", eventParams);
		cAnalytics.LogGADesignEvent("Quest:Cell:unlocked", cellId.ToString(), cMasterPrefs.Instance.Level);
	}
	public static void QuestCellPurchaseTry(int cellId)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("Cell_Id", cellId.ToString());
		eventParams.Add("Level", cMasterPrefs.Instance.Level.ToString());
		cAnalytics.LogEventWithParameters("Quest:Cell:Purchase:Try", eventParams);
		cAnalytics.LogGADesignEvent("Quest:Cell:Purchase:Try", cellId.ToString(), cMasterPrefs.Instance.Level);
	}
	public static void PUUpgrade(string chipId, int chipLevel)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		// The upgraded chip's id is the key and the player level is the value.
		eventParams.Add(chipId, cMasterPrefs.Instance.Level.ToString());
		cAnalytics.LogEventWithParameters("PU:Upgrade", eventParams);
		cAnalytics.LogGADesignEvent("PU:Upgrade", chipId, cMasterPrefs.Instance.Level);
	}
	/// <summary>
	/// The Try and Success methods here and below send the same item and cost, and differ only in
	/// event name.
	/// </summary>
	public static void BucksConsTry(string chipId, int price)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("PU_Item", chipId);
		eventParams.Add("Cost", price.ToString());
		cAnalytics.LogEventWithParameters("BucksCons:Try", eventParams);

		cAnalytics.LogGADesignEvent("BucksCons:Try", chipId, price);
	}
	public static void BucksConsSuccess(string chipId, int price)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("PU_Item", chipId);
		eventParams.Add("Cost", price.ToString());
		cAnalytics.LogEventWithParameters("BucksCons:Success", eventParams);
		cAnalytics.LogGADesignEvent("BucksCons:Success", chipId, price);
	}
	public static void BucksConsSpeedTry(string chipId, int price)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("PU_Item", chipId);
		eventParams.Add("Cost", price.ToString());
		cAnalytics.LogEventWithParameters("BucksCons:Speed:Try", eventParams);
		cAnalytics.LogGADesignEvent("BucksCons:Speed:Try", chipId, price);
	}
	public static void BucksConsSpeedSuccess(string chipId, int price)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("PU_Item", chipId);
		eventParams.Add("Cost", price.ToString());
		cAnalytics.LogEventWithParameters("BucksCons:Speed:Success", eventParams);
		cAnalytics.LogGADesignEvent("BucksCons:Speed:Success", chipId, price);
	}
	public static void PrizeSold(int prizeId)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("Prize_Id", prizeId.ToString());
		eventParams.Add("Level", cMasterPrefs.Instance.Level.ToString());
		cAnalytics.LogEventWithParameters("Prize:Sold", eventParams);
		cAnalytics.LogGADesignEvent("Prize:Sold", prizeId.ToString(), cMasterPrefs.Instance.Level);
	}
	public static void SoftCurrency(SoftCurrencyType currenctyType, int deltaAmount)
	{
		// Zero counts as consumed, because only a strictly positive delta selects the earned name.
		// The amount is then made positive, so -50 is logged as 50 under Currency:Consumed.
		string key = deltaAmount > 0 ? Soft_Currency_Earned : Soft_Currency_Consumed;
		deltaAmount = Mathf.Abs(deltaAmount);
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		// Unlike most methods here, the amount goes in as an int, not text. It is keyed by the
		// currency type's name, which is also appended to the design event name.
		eventParams.Add(currenctyType.ToString(), deltaAmount);
		cAnalytics.LogEventWithParameters(key, eventParams);
		cAnalytics.LogGADesignEvent(key + ":" + currenctyType.ToString(), deltaAmount);
	}

	public static void PlayAreaNextPrizeOpen()
	{
		// This event has no parameters, so it uses the plain LogEvent call.
		cAnalytics.LogEvent("PlayArea:NextPrize:Open");
		cAnalytics.LogGADesignEvent("PlayArea:NextPrize:Open");
	}

	public static void PlayAreaNextPrizeBuy(int amount)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("GoldBars_Consumed", amount.ToString());
		cAnalytics.LogEventWithParameters("PlayArea:NextPrize:Buy", eventParams);
		cAnalytics.LogGADesignEvent("PlayArea:NextPrize:Buy", amount);
	}

	public static void WatchAd(string placementName)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		// The ad mediation setting is read from gSimulation at call time and sent alongside the
		// placement passed in. This and the methods below bypass cAnalytics and send only through
		// cUnityAnalytics.
		eventParams.Add("Mediation", gSimulation.mediationType.ToString());
		eventParams.Add("Placement", placementName);
		cUnityAnalytics.Instance.SendCustomEvent("Watch Ad", eventParams);
	}

	public static void SessionStart()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		// releaseVersion is added as it is, without ToString.
		eventParams.Add("Version", gSimulation.releaseVersion);
		cUnityAnalytics.Instance.SendCustomEvent("App Version", eventParams);
	}

	public static void TrackPlatform()
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("platform", gSimulation.platform.ToString());
		cUnityAnalytics.Instance.SendCustomEvent("Platform", eventParams);
	}

	public static void AdImpression(AdPlacement placement, RewardType rewardType)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("Reward Type", rewardType.ToString());
		eventParams.Add("Location", placement.ToString());
		cUnityAnalytics.Instance.SendCustomEvent("Ad Impression", eventParams);
	}

	public static void RateUs(string buttonName)
	{
		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("Status", buttonName);
		cUnityAnalytics.Instance.SendCustomEvent("ReviewRequest", eventParams);
	}

}
