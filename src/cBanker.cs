using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Banking: a tapped coin is paid from the coins and the drop limiter, coins regenerate over time,
/// and everything that reaches the collect zone is credited as its chip's info text says. Banked
/// coins and chips give XP, and enough XP raises the level.
/// </summary>
public static class cBanker
{
	public const int kMaxLimiter = 5;

	public static bool doRecordCoins;

	#region Tap coins and limiter
	public static void DoTapCoinDropCalculations()
	{
		cData.AddCoins(-1);
		cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());

		gSimulation.limiterCount--;
		gSimulation.limiterMode = gConstants.kLimiterModeWaiting;
		gSimulation.limiterWaitingStartStamp = Time.time;
		cHud.UpdateLimiterIcons(gSimulation.limiterCount);

		cMasterPrefs.Instance.PrizeDropperCoins++;
		cHud.UpdatePrizeDropperBar();
		cAnalyticsInterface.PlayAreaCoinTry();
	}

	/// <summary>
	/// After limiterWaitTime without a tap the limiter refills one unit every limiterFillInterval.
	/// </summary>
	public static void TickLimiter()
	{
		if (gSimulation.limiterMode == gConstants.kLimiterModeWaiting
			&& Time.time - gSimulation.limiterWaitingStartStamp >= gSimulation.limiterWaitTime)
		{
			gSimulation.limiterMode = gConstants.kLimiterModeFilling;
			gSimulation.limiterLastFillStamp = Time.time - gSimulation.limiterFillInterval;
		}

		if (gSimulation.limiterMode == gConstants.kLimiterModeFilling
			&& Time.time - gSimulation.limiterLastFillStamp >= gSimulation.limiterFillInterval)
		{
			gSimulation.limiterLastFillStamp = Time.time;
			gSimulation.limiterCount = System.Math.Min(kMaxLimiter, gSimulation.limiterCount + 1);
			if (gSimulation.limiterCount >= kMaxLimiter)
			{
				gSimulation.limiterMode = gConstants.kLimiterModeIdle;
			}
			cHud.UpdateLimiterIcons(gSimulation.limiterCount);
		}
	}

	/// <summary>
	/// Counts the regen timer down a second at a time; when it runs out a coin is added if the
	/// coins are below the regen max. It also stamps the time last played, for the welcome back.
	/// </summary>
	public static void TickRegenCounter()
	{
		int seconds = (int)(Time.time - gSimulation.regenTimerLastUpdateStamp);
		if (seconds < 1)
			return;

		gSimulation.regenTimerLastUpdateStamp += seconds;
		cMasterPrefs.Instance.NextAwardTimeStamp = System.DateTime.Now;
		if (gSimulation.regenTimer <= 0)
		{
			gSimulation.regenTimer = cData.GetOnlineRegenRate();
		}

		gSimulation.regenTimer -= seconds;
		if (gSimulation.regenTimer <= 0)
		{
			gSimulation.regenTimer = cData.GetOnlineRegenRate();
			if (cMasterPrefs.Instance.Coins < cData.GetRegenMax())
			{
				cData.AddCoins(1);
				cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
				cHud.PlayRegenAnimation();
			}
			else
			{
				cHud.PlayRegenAnimationMax();
			}
		}
		cHud.SetCounterText(gSimulation.regenTimer);
	}
	#endregion

	#region XP and level
	/// <summary>
	/// Adds XP and raises the level while the XP reaches the next level's XP. Each level-up queues its
	/// dialog, which picks its two rewards as it opens (cData.SetLevelupRewards).
	/// </summary>
	public static void AddXP(int xp)
	{
		cMasterPrefs.Instance.XP += xp;
		int level = cMasterPrefs.Instance.Level;
		while (level < gConstants.kSizeMaxLevel && cMasterPrefs.Instance.XP >= gEconomy.levels[level + 1].exp)
		{
			level++;
		}

		if (level > cMasterPrefs.Instance.Level)
		{
			cMasterPrefs.Instance.Level = level;
			cHud.LevelUp(level.ToString());
			cLeaderboards.ValidateLevelUpAchievement();
		}
		cHud.UpdateXP();
	}

	private static void AddSpecialXP()
	{
		AddXP(gEconomy.generalSettings.specialToXP);
	}
	#endregion

	#region Collect
	public static void CollectCoin(float distanceFromEdge)
	{
		BankCoins(1);
		cBlastOuts.Show(cBlastOuts.refs.boCoinUpContainer, null, 1, distanceFromEdge);
	}

	public static void CollectCoin25(float distanceFromEdge)
	{
		BankCoins(25);
		cBlastOuts.Show(cBlastOuts.refs.Coins25Container, null, 25, distanceFromEdge);
	}

	private static void BankCoins(int coins)
	{
		cData.AddCoins(coins);
		cMasterPrefs.Instance.CoinScore += coins;
		cAnalyticsInterface.coinsBanked += coins;
		cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
		cHud.UpdateCoinScore();
		cHud.GlowCoinCounter();
		cLeaderboards.ValidateCoinsAchievement();
		AddXP(coins * gEconomy.generalSettings.coinsToXP);
	}

	public static void CollectPotion(float distanceFromEdge)
	{
		cData.AddPotions(1);
		cHud.EnablePotionBtn();
		cHud.UpdatePotionCount();
		cBlastOuts.Show(cBlastOuts.refs.potionContainer, cBlastOuts.refs.potionCounter, 1, distanceFromEdge);
		AddSpecialXP();
	}

	/// <summary>
	/// A Gold Bar Chip gives one gold bar, or two with the chance its upgrade gives.
	/// </summary>
	public static void CollectBonusCoin(float distanceFromEdge)
	{
		int bars = Random.value < ChipValue(gConstants.kChipTypeBonus) ? 2 : 1;
		cData.AddGoldbars(bars);
		cBlastOuts.Show(cBlastOuts.refs.boBonusCoinContainer, cBlastOuts.refs.boBonusCoinCounter, bars, distanceFromEdge);
		AddSpecialXP();
	}

	/// <summary>
	/// A Buck Chip gives one buck, or two with the chance its upgrade gives.
	/// </summary>
	public static void CollectPremiumCoin(float distanceFromEdge)
	{
		int bucks = Random.value < ChipValue(gConstants.kChipTypePremium) ? 2 : 1;
		cData.AddDollars(bucks);
		cBlastOuts.Show(cBlastOuts.refs.boPremiumCoinContainer, cBlastOuts.refs.boPremiumCoinCounter, bucks, distanceFromEdge);
		AddSpecialXP();
	}

	public static void CollectXPCoin(float distanceFromEdge)
	{
		int xp = (int)ChipValue(gConstants.kChipTypeXP);
		cBlastOuts.Show(cBlastOuts.refs.boXPCoinContainer, cBlastOuts.refs.boXPCoinCounter, xp, distanceFromEdge);
		AddXP(xp + gEconomy.generalSettings.specialToXP);
	}

	public static void CollectKarmaCoin(float distanceFromEdge)
	{
		int karma = (int)ChipValue(gConstants.kChipTypeKarma);
		cData.AddKarma(karma);
		cHud.UpdateKarmaFill();
		if (cTableCurrentKarmas.GetKarmaFillForCurrentTable() >= gEconomy.generalSettings.maxKarma)
		{
			cHud.GlowKarmaBar();
		}
		cBlastOuts.Show(cBlastOuts.refs.boKarmaCoinContainer, cBlastOuts.refs.boKarmaCoinCounter, karma, distanceFromEdge);
		AddSpecialXP();
	}

	/// <summary>
	/// A Prize Chip drops a prize from the prize pools, two from level 5 of its upgrade. Each is the
	/// rarest (highest id) of as many draws as its upgrade's quality.
	/// </summary>
	public static void CollectPrizeCoin(float distanceFromEdge)
	{
		List<int> prizes = new List<int>();
		int count = cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypePrize) >= 5 ? 2 : 1;
		for (int i = 0; i < count; i++)
		{
			int prize = cPool.GetPrizeFromAllThreePools().id;
			for (int draw = 1; draw < Chip(gConstants.kChipTypePrize).quality; draw++)
				prize = System.Math.Max(prize, cPool.GetPrizeFromAllThreePools().id);
			prizes.Add(prize);
		}
		cSpawner.MultiPrizeSpawn(prizes);
		cBlastOuts.Show(cBlastOuts.refs.boPrizeCoinContainer, cBlastOuts.refs.boPrizeCoinCounter, count, distanceFromEdge);
		AddSpecialXP();
	}

	public static void CollectBlitzCoin(float distanceFromEdge)
	{
		int coins = (int)ChipValue(gConstants.kChipTypeBlitz);
		cSpawner.MultiBlitzSpawn(coins);
		cBlastOuts.Show(cBlastOuts.refs.boBlitzCoinContainer, cBlastOuts.refs.boBlitzCoinCounter, coins, distanceFromEdge);
		AddSpecialXP();
	}

	/// <summary>
	/// A Joker Chip drops a mix of special chips (ids 2 to 9), as many as its upgrade gives; with its
	/// upgrade's chance (value2) a chip is one of the more powerful ones (ids 6 to 9: Comet, Portal,
	/// Prize and Buck Chips).
	/// </summary>
	public static void CollectJokerCoin(float distanceFromEdge)
	{
		List<int> chips = new List<int>();
		int count = (int)ChipValue(gConstants.kChipTypeJoker);
		for (int i = 0; i < count; i++)
		{
			chips.Add(Random.Range(Random.value < Chip(gConstants.kChipTypeJoker).value2 ? 6 : 2, 10));
		}
		cSpawner.MultiSpecialSpawn(chips);
		cBlastOuts.Show(cBlastOuts.refs.boJokerCoinContainer, cBlastOuts.refs.boJokerCoinCounter, count, distanceFromEdge);
		AddSpecialXP();
	}

	public static void CollectPortalCoin(float distanceFromEdge)
	{
		cTable.ActivatePortal(ChipValue(gConstants.kChipTypeSidePortal));
		cBlastOuts.Show(cBlastOuts.refs.boPortalCoinContainer, cBlastOuts.refs.boPortalCoinCounter, 1, distanceFromEdge);
		AddSpecialXP();
	}

	public static void CollectCometCoin(float distanceFromEdge)
	{
		int comets = (int)ChipValue(gConstants.kChipTypeComet);
		cTable.SpawnComet(comets);
		cBlastOuts.Show(cBlastOuts.refs.boCometCoinContainer, cBlastOuts.refs.boCometCoinCounter, comets, distanceFromEdge);
		AddSpecialXP();
	}

	public static void CollectSpinToken(float distanceFromEdge)
	{
		cData.AddSpinTokens(1);
		cBlastOuts.Show(cBlastOuts.refs.boSpinTokenContainer, cBlastOuts.refs.boSpinTokenCounter, 1, distanceFromEdge);
	}

	public static void CollectPrize(int prizeId, int prizeColor, float distanceFromEdge)
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId, prizeId, prizeColor);
		cBlastOuts.Show(cBlastOuts.refs.boPrizeWonContainer, cBlastOuts.refs.boPrizeWonCounter, 1, distanceFromEdge);
		AddSpecialXP();
	}

	/// <summary>
	/// The chip's effect at the player's level of its upgrade.
	/// </summary>
	private static float ChipValue(int chipId)
	{
		return Chip(chipId).value1;
	}

	/// <summary>
	/// The chip's entry at the player's level of its upgrade.
	/// </summary>
	private static mUpgradeChip Chip(int chipId)
	{
		return gEconomy.upgradesChip[chipId + "_" + cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, chipId)];
	}
	#endregion
}
