/*
 * Holds one player's saved progress and settings as plain public fields. The Serializable
 * attribute lets serializers that honour it store and restore the object whole. Counters, levels,
 * karma and flags start at zero or false. The prize and upgrade arrays are created at fixed sizes,
 * and the tableItems list starts null.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class mPlayer
{
	public bool inTutorialMode = false;
	public int tutorialId = 0;
	public bool soundOn = false;
	public bool notificationsOn = false;

	public int dollars = 0;
	public int coins = 0;
	public int level = 0;
	public int xp = 0;

	public int spinTokens = 0;

	public int levelBonusCoin = 0;
	public int levelXPCoin = 0;
	public int levelMagnetCoin = 0;
	public int levelKarmaCoin = 0;

	public int levelCoinBlitz = 0;
	public int levelCometCoin = 0;
	public int levelSidePortalCoin = 0;
	public int levelPrizeCoin = 0;
	public int levelPremiumCoin = 0;
	public int levelJokerCoin = 0;

	public int levelCoinRegenTime = 0;
	public int levelCoinRegenTotal = 0;
	public int levelPrizeLuck = 0;
	public int levelSpecialCoinLuck = 0;

	public int levelPowerupCoinCage = 0;
	public int levelPowerupCoinQuake = 0;
	public int levelPowerupMegaDozer = 0;
	public int levelPowerupCoinCannon = 0; 

	/// <summary>
	/// Unlike the arrays below, this list is not created here and stays null until assigned.
	/// </summary>
	public List<mTableItem> tableItems;
	public Vector3 dozerPos = Vector3.zero;

	public float karma = 0; // 0 - 10
	public int karmaType = 0; // +1 or -1

	/// <summary>
	/// Each of the ten prize arrays has three slots, giving 30 stored-prize slots in all.
	/// </summary>
	public mPrizeStored[] prize1 = new mPrizeStored[3]; // seconds, id, amount
	public mPrizeStored[] prize2 = new mPrizeStored[3]; // seconds, id, amount
	public mPrizeStored[] prize3 = new mPrizeStored[3]; // seconds, id, amount
	public mPrizeStored[] prize4 = new mPrizeStored[3]; // seconds, id, amount
	public mPrizeStored[] prize5 = new mPrizeStored[3]; // seconds, id, amount
	public mPrizeStored[] prize6 = new mPrizeStored[3]; // seconds, id, amount
	public mPrizeStored[] prize7 = new mPrizeStored[3]; // seconds, id, amount
	public mPrizeStored[] prize8 = new mPrizeStored[3]; // seconds, id, amount
	public mPrizeStored[] prize9 = new mPrizeStored[3]; // seconds, id, amount
	public mPrizeStored[] prize10 = new mPrizeStored[3]; // seconds, id, amount

	/// <summary>
	/// coinUpgrades has 10 slots, the same count as the ten per-coin level fields above.
	/// karmaUpgrades and specialUpgrades have 4 slots each.
	/// </summary>
	public mUpgradeSlot[] coinUpgrades = new mUpgradeSlot[10];
	public mUpgradeSlot[] karmaUpgrades = new mUpgradeSlot[4];
	public mUpgradeSlot[] specialUpgrades = new mUpgradeSlot[4];
}
