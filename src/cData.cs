using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's currencies and the economy values that depend on the player's level and upgrades.
/// Callers refresh the screen themselves.
/// </summary>
public static class cData
{
	#region Currencies
	public static int AddCoins(int amount)
	{
		cMasterPrefs.Instance.Coins += amount;
		return cMasterPrefs.Instance.Coins;
	}

	public static void AddDollars(int amount)
	{
		cMasterPrefs.Instance.Dollars += amount;
	}

	public static void AddGoldbars(int amount)
	{
		cMasterPrefs.Instance.GoldBars += amount;
	}

	public static void AddPotions(int amount)
	{
		cMasterPrefs.Instance.InstantKarmaCount += amount;
	}

	public static void AddSpinTokens(int amount)
	{
		cMasterPrefs.Instance.SpinTokens += amount;
	}

	public static void AddKarma(float amount)
	{
		cTableCurrentKarmas.UpdateKarmaFillForCurrentTable(amount);
	}

	public static bool HasEnoughBonusCoins(int quantity)
	{
		return cMasterPrefs.Instance.GoldBars >= quantity;
	}

	public static bool HasEnoughPartyBucks(int quantity)
	{
		return cMasterPrefs.Instance.Dollars >= quantity;
	}
	#endregion

	#region XP and regen
	/// <summary>
	/// How far the XP is between this level's and the next level's XP, 0 to 1; 1 at the top level.
	/// </summary>
	public static float GetXPProgress()
	{
		int level = cMasterPrefs.Instance.Level;
		if (level >= gConstants.kSizeMaxLevel)
			return 1f;

		int from = gEconomy.levels[level].exp;
		int to = gEconomy.levels[level + 1].exp;
		return Mathf.Min(1f, Math.Max(0f, (cMasterPrefs.Instance.XP - from) / (float)(to - from)));
	}

	public static int GetXPToNextLevel()
	{
		int level = cMasterPrefs.Instance.Level;
		if (level >= gConstants.kSizeMaxLevel)
			return 0;

		return Math.Max(0, gEconomy.levels[level + 1].exp - cMasterPrefs.Instance.XP);
	}

	/// <summary>
	/// The most coins regeneration fills up to: the level's limit plus the Regen Max upgrade.
	/// </summary>
	public static int GetRegenMax()
	{
		return gEconomy.levels[cMasterPrefs.Instance.Level].coinRegenLimit + (int)SpecialValue(gConstants.kUpgradeSpecialCoinRegenTotal);
	}

	/// <summary>
	/// Seconds per coin regenerated while away: the level's time less the Coin Regen upgrade.
	/// </summary>
	public static int GetOfflineRegenRate()
	{
		return Math.Max(1, gEconomy.levels[cMasterPrefs.Instance.Level].coinRegenOffline - (int)SpecialValue(gConstants.kUpgradeSpecialCoinRegenTime));
	}

	public static int GetOnlineRegenRate()
	{
		return gSimulation.fixedOnlineRegenRate;
	}

	private static float SpecialValue(int id)
	{
		return gEconomy.upgradesSpecial[id + "_" + cUpgradesData.GetUpgradeLevel(UpgradeType.Special, id)].value1;
	}

	/// <summary>
	/// Nothing limits prize coins between ticks, so there is nothing to reset.
	/// </summary>
	public static void ResetPrizeCoinLimit()
	{
	}

	public static void ResetPrizeDroperCoins()
	{
		cMasterPrefs.Instance.PrizeDropperCoins = 0;
	}

	/// <summary>
	/// Credits the coins regenerated while the player was away (up to the regen max) and, on the
	/// first play of a day, the daily spin tokens for the days played in a row; the welcome-back
	/// dialog then shows them.
	/// </summary>
	public static void SetWelcomeBackDialogInfo()
	{
		DateTime now = DateTime.Now;
		DateTime last = cMasterPrefs.Instance.NextAwardTimeStamp;
		gSimulation.difLastTimeStamp = Math.Max(0, (now - last).TotalSeconds);

		int regenMax = GetRegenMax();
		int coins = cMasterPrefs.Instance.Coins;
		gSimulation.regenCoins = coins >= regenMax ? 0 : Math.Min(regenMax - coins, (int)(gSimulation.difLastTimeStamp / GetOfflineRegenRate()));

		gSimulation.dailySpinTokenAwardCount = 0;
		if (now.Date > last.Date)
		{
			cMasterPrefs.Instance.ConsectivePlayDays = (now.Date - last.Date).Days == 1 ? cMasterPrefs.Instance.ConsectivePlayDays + 1 : 1;
			gSimulation.dailySpinTokenAwardCount = cMasterPrefs.Instance.ConsectivePlayDays;
		}
		cMasterPrefs.Instance.NextAwardTimeStamp = now;

		if (gSimulation.regenCoins == 0 && gSimulation.dailySpinTokenAwardCount == 0)
			return;

		AddCoins(gSimulation.regenCoins);
		cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());

		mWelcomeBackDialogInfo info = new mWelcomeBackDialogInfo();
		info.earnedCoins = gSimulation.regenCoins;
		info.level = cMasterPrefs.Instance.Level;
		info.incentiveCoins = gSimulation.incentiveCoins;
		info.currentCoins = cMasterPrefs.Instance.Coins;
		info.xpToNextLevel = GetXPToNextLevel();
		info.regenLimit = regenMax;
		info.playRegenTime = GetOnlineRegenRate();
		info.offlineRegenTime = GetOfflineRegenRate();
		info.date = now;
		info.spinTokensToAward = gSimulation.dailySpinTokenAwardCount;
		cHudDialogs.ShowWelcomeBackDialog(info);
	}

	/// <summary>
	/// Sets the two rewards of the level-up dialog that opens, each of any of the four kinds; a chip
	/// is one of the special chips 2 to 9, as the Joker Chip drops them.
	/// </summary>
	public static void SetLevelupRewards()
	{
		for (int i = 0; i < gSimulation.levelupRewards.Length; i++)
			gSimulation.levelupRewards[i] = new mlevelupReward { rewardType = (mlevelupReward.RewardType)UnityEngine.Random.Range(0, 4),
				chipId = UnityEngine.Random.Range(2, 10) };
	}

	/// <summary>
	/// Drops the open level-up dialog's rewards on the table and clears them.
	/// </summary>
	public static void SpawnLevelupReward()
	{
		for (int i = 0; i < gSimulation.levelupRewards.Length; i++)
		{
			mlevelupReward reward = gSimulation.levelupRewards[i];
			if (reward == null)
				continue;

			if (reward.rewardType == mlevelupReward.RewardType.potion)
				cSpawner.TableSpawn(cSpawner.coinRefData.potion);
			else if (reward.rewardType == mlevelupReward.RewardType.coins25)
				cSpawner.TableSpawn(cSpawner.coinRefData.coin25);
			else if (reward.rewardType == mlevelupReward.RewardType.token)
				cSpawner.TableSpawn(cSpawner.coinRefData.spinToken);
			else
				cSpawner.MultiSpecialSpawn(new List<int> { reward.chipId });
			gSimulation.levelupRewards[i] = null;
		}
	}
	#endregion

	#region Upgrades
	public static mRecipe GetRecipeForUpgrade(UpgradeType type, int id, int level)
	{
		string key = id + "_" + level;
		mRecipe recipe = new mRecipe();
		if (type == UpgradeType.Chip)
		{
			mUpgradeChip u = gEconomy.upgradesChip[key];
			recipe.prize1 = u.prize1; recipe.prize2 = u.prize2; recipe.prize3 = u.prize3;
			recipe.prize1Count = u.prize1Count; recipe.prize2Count = u.prize2Count; recipe.prize3Count = u.prize3Count;
		}
		else if (type == UpgradeType.Karma)
		{
			mUpgradeKarma u = gEconomy.upgradesKarma[key];
			recipe.prize1 = u.prize1; recipe.prize2 = u.prize2; recipe.prize3 = u.prize3;
			recipe.prize1Count = u.prize1Count; recipe.prize2Count = u.prize2Count; recipe.prize3Count = u.prize3Count;
		}
		else
		{
			mUpgradeSpecial u = gEconomy.upgradesSpecial[key];
			recipe.prize1 = u.prize1; recipe.prize2 = u.prize2; recipe.prize3 = u.prize3;
			recipe.prize1Count = u.prize1Count; recipe.prize2Count = u.prize2Count; recipe.prize3Count = u.prize3Count;
		}
		return recipe;
	}

	public static string GetNameStringForId(int index, UpgradeType type)
	{
		if (type == UpgradeType.Chip)
			return cLabNotification.coinNames[index];
		if (type == UpgradeType.Karma)
			return cLabNotification.karmaNames[index];
		return cLabNotification.specialNames[index];
	}
	#endregion

	#region Karma powers
	/// <summary>
	/// The power's strength at its upgrade level, for the karma tier the bar is in: value1 below
	/// midKarma, value2 below maxKarma, value3 at maxKarma.
	/// </summary>
	private static float KarmaValue(int karmaId, float karmaFill)
	{
		mUpgradeKarma u = gEconomy.upgradesKarma[karmaId + "_" + cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, karmaId)];
		if (karmaFill >= gEconomy.generalSettings.maxKarma)
			return u.value3;
		if (karmaFill >= gEconomy.generalSettings.midKarma)
			return u.value2;
		return u.value1;
	}

	private static float KarmaValue(int karmaId)
	{
		return KarmaValue(karmaId, cTableCurrentKarmas.GetKarmaFillForCurrentTable());
	}

	public static float GetShieldDuration()
	{
		return KarmaValue(cKarma.COIN_SHIELD);
	}

	public static int GetBallsForCoinCannon()
	{
		return (int)KarmaValue(cKarma.COIN_CANNON);
	}

	public static int GetUmbrellasForPigmyAmbush()
	{
		return (int)KarmaValue(cKarma.PHARAOH_MAGIC);
	}

	public static float GetQuakeDuration()
	{
		return KarmaValue(cKarma.COIN_QUAKE);
	}

	public static float GetMonkeyDrumDuration()
	{
		return KarmaValue(cKarma.MONKEY_DRUM);
	}

	public static float GetTimeForFence()
	{
		return KarmaValue(cKarma.DOZER_WALL);
	}

	public static float GetPushForMegaDozer()
	{
		return gSimulation.dozerMaxPos + KarmaValue(cKarma.MEGA_DOZER);
	}

	public static float GetPushForAngryMonkeyMegaDozer(float karmaFill)
	{
		return gSimulation.dozerMaxPos + KarmaValue(cKarma.MONKEY_MEGA_DOZER, karmaFill);
	}

	public static mTornado GetTornadoInfo()
	{
		gTornadoSettings.initialize();
		return gTornadoSettings.tornadoList[Math.Clamp((int)KarmaValue(cKarma.TORNADO), 0, gTornadoSettings.tornadoList.Length - 1)];
	}

	public static mTornado GetSpirtInfo()
	{
		gTornadoSettings.initialize();
		return gTornadoSettings.tornadoList[Math.Clamp((int)KarmaValue(cKarma.SANDSTORM), 0, gTornadoSettings.tornadoList.Length - 1)];
	}
	#endregion

	#region Hall of fame login prompt
	public static bool IsLoginDialogCanceled()
	{
		return cMasterPrefs.Instance.LoginDailogCanceled > 0;
	}

	/// <summary>
	/// Seconds since the login prompt was last shown.
	/// </summary>
	public static double LoginDialogShownStamp()
	{
		return cNotifications.ConvertToUnixTimestamp(DateTime.UtcNow) - cMasterPrefs.Instance.LoginDailogShownTime;
	}

	public static void LoginDialogShown()
	{
		cMasterPrefs.Instance.LoginDailogShownTime = (float)cNotifications.ConvertToUnixTimestamp(DateTime.UtcNow);
	}
	#endregion
}
