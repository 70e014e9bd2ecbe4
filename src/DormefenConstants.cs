/*
 * Enums and value-type records used by the shop, lab upgrades, prizes, quests, tornado, wheel and
 * dialogs, plus the constant id strings in GPGSIds. The structs carry only public fields and no
 * logic, so a default instance holds zeros, false, nulls and default DateTime, Vector3 and
 * Quaternion values. Being structs, they are copied on assignment. Array fields such as cellsList
 * and cellsStateList still refer to the same array after a copy. RewardType and AdPlacement travel
 * together through cAdsManager and RewardController.
 */
using UnityEngine;
using System;

#region AppManager

/// <summary>
/// none is -1, which keeps it outside the tab values: snapCoins is 0, snapBucks 1, snapSpin 2,
/// snapPotion 3 and snapGoldBar 4.
/// </summary>
public enum ShopCameraSnapTabs {none =-1, snapCoins = 0 , snapBucks , snapSpin , snapPotion , snapGoldBar}
public enum BundleType { iBundle, eBundle, bBundle,sBundle}

#endregion

#region Simulation

public enum Mediation { MSSolution, Fyber, Mopub }
#endregion

#region UI

public enum UpgradeType {Chip , Karma , Special}

#endregion

#region Hud Support Classes

#endregion

#region Lab Support Classes

/// <summary>
/// The three prize slots are parallel numbered fields: prizeN, prizeNColor and prizeNCount go
/// together for N from 1 to 3.
/// </summary>
public struct mUpgradeChip
{
	public float spawnRate;
	public int quality;
	public int prize1;
	public int prize2;
	public int prize3;
	public char prize1Color;
	public char prize2Color;
	public char prize3Color;
	public int prize1Count;
	public int prize2Count;
	public int prize3Count;
	public float value1;
	public float value2;
}
/// <summary>
/// Same three-slot prize layout as mUpgradeChip, with a third value field and without spawnRate or
/// quality.
/// </summary>
public struct mUpgradeKarma
{
	public int prize1;
	public int prize2;
	public int prize3;
	public char prize1Color;
	public char prize2Color;
	public char prize3Color;
	public int prize1Count;
	public int prize2Count;
	public int prize3Count;
	public float value1;
	public float value2;
	public float value3;
}
/// <summary>
/// Same prize layout again, with unlockLevel and researchDollars added and only two value fields.
/// </summary>
public struct mUpgradeSpecial
{
	public int unlockLevel;
	public int prize1;
	public int prize2;
	public int prize3;
	public char prize1Color;
	public char prize2Color;
	public char prize3Color;
	public int prize1Count;
	public int prize2Count;
	public int prize3Count;
	public float value1;
	public float value2;
	public int researchDollars;
}
/// <summary>
/// In a default instance, researchStartTime is DateTime.MinValue and slotState is none, the first
/// SlotState member.
/// </summary>
public struct mUpgradeSlot
{
	public DateTime researchStartTime; 
	public SlotState slotState;
}
public struct mResearchSpeedup
{
	public int researchTime;
	public int dollars;
	public int instantCost;
}
public struct mGeneralSettings
{
	public int defaultCoins;
	public int defaultDollars;
	public int maxKarma;
	public int midKarma;
	public int minKarma;
	public int coinsToXP;
	public int specialToXP;
}
#endregion

#region Offer and Shop Support Classes
public struct mProduct
{
	public int productTypeId;
	public int amount;
	public float bonus;
};
#endregion

#region Prize Support Classes
/// <summary>
/// Uses the same prizeN and prizeNCount pairing as the upgrade records, but without colors.
/// </summary>
public struct mRecipe
{
	public int prize1;
	public int prize2;
	public int prize3;
	public int prize1Count;
	public int prize2Count;
	public int prize3Count;
}
#endregion

#region Reward Classes
/// <summary>
/// Coins is 0. RewardSetter stores an amount for each of the five members, and the switch in
/// RewardController.GiveReward has a case for each of them.
/// </summary>
public enum RewardType{Coins, Bucks, SpinTokens, GoldBars , Potions}
#endregion


#region Quest Support Classes
/// <summary>
/// cellsList is an array, so a copy of this struct refers to the same cells; questCells is a
/// separate count that nothing here ties to the array length.
/// </summary>
public struct mQuestCard
{
	public int id;
	public int questCells;
	public QuestRewardTypes rewardType;
	public int rewardQuantity;
	public mQuestCell[] cellsList;
};
/// <summary>
/// cellsStateList is shared between copies in the same way, and both bool flags default to false.
/// </summary>
public struct mQuestCardState
{
	public int Id;
	public bool cardLockState;
	public bool cardRevealState;
	public bool[] cellsStateList;
};
/// <summary>
/// prizeColor is an int here, whereas the upgrade records hold their colors as char.
/// </summary>
public struct mQuestCell
{
	public int type;
	public int key;
	public int prizeId;
	public int prizeColor;
	public int quantity;
};
#endregion

#region Tornado

public struct mTornado
{
	public Vector3 sphereScale;
	public Vector3 pushColliderScale;
	public float duration;
	public float destroytime;
	public float shereHeight;
	public Vector3 pushColliderPosition;
	public float xRange;
	public int spirtCount;
}

#endregion

#region Wheel

public struct mReward
{
	public int quantity;
	public float probability;
}
public struct mRewardSettings
{
	public int ticketsToSpawn;
	public float ticketSpawnProbability;
	public int maxRewardsPerDay;
	public int maxKiipRewardsPerDay;
	public int startingRewardTickets;
	public int rewardResetMinutes;
	public int freeDailyRewardTickets;
}
public struct mTableItem
{
	public Quaternion rotation;
	public Vector3 position;
	public string prefabName;
}
public struct mWheelSettings
{
	public float spinTokenSpawnProb;
}
/// <summary>
/// rewardType is a plain int here, not a RewardType or QuestRewardTypes value.
/// </summary>
public struct mWheelSlot
{
	public int rewardType;
	public int winningId;
	public int winningColor;
	public int quantity;
	public float probability;
	public float startAngle;
	public float endAngle;
}
#endregion

#region Dialogs

/// <summary>
/// A default instance has id none, the first DialogId member, and a null errorMessage.
/// </summary>
public struct mHudDialogs
{
	public mHudDialogs.DialogId id;
	public mWelcomeBackDialogInfo welcomeDialogInfo;
	public string errorMessage;
	public int level; // for level up dialog
	
	/// <summary>
	/// Members number from 0 in declared order, so adding one anywhere but the end shifts the
	/// integer value of every later member. RewardController checks intantKarmaDialog before
	/// refreshing the instant karma dialog.
	/// </summary>
	public enum DialogId
	{			
		none, levelUp, needCoins, zombie, welcomeBack, updateAvailable,
		needKarmaPotion, hallOfFame, leaderBoardNotAvailable,internetRequired,internetError,
		hallofFameLogin, exitGame, videoNotAvailable, rewardNotAvailable, Menu, saveState,
		fbRetrieve, fbLoggedout, fbLoading, fbError, karmaPowerLocked, eventRewardsCollect, 
		changeUpcomingPrize, offerDialog, bumperOfferDialog, intantKarmaDialog, EventOfferDialog 
		,eventBreakEggsRewardsCollect, eventGrantAWishRewardsCollect, eventHiddenBoxAndPrizesCollect, rateUsDialog, feedbackDialog, eventMultiplePowerupsCollect
        , starterPackSaleDialog
        , adsConfirmationDialog
	};			
}
//cWelcomeBackDialog
public struct mWelcomeBackDialogInfo
{
	public int earnedCoins;
	public int level;
	public int incentiveCoins;
	public int currentCoins;
	public int xpToNextLevel;
	public int regenLimit;
	public int playRegenTime;
	public int offlineRegenTime;
	public DateTime date;
	public int spinTokensToAward;
}//Level
public struct mLevel
{
	public int exp;
	public float specialSpawnProbability;
	public int coinRegenOffline;
	public int coinRegenLimit;
	public int PrizeDropRate;
}
//mPrizeSetDialogInfo
public struct mPrizeSetDialogInfo
{
	public int prizeId;
	public int setCount;
	public int xp;
	public int coins;
	public int dollars;
}
//cPoolPrize
public struct mPoolPrize
{
	public int id;
	public int color;
	public int requiredCount;
}

#endregion

/// <summary>
/// ShowAds records the placement, and it comes back through OnVideoAdFinished. RewardController
/// also passes Fairy directly for flying box rewards, which never involve an ad.
/// </summary>
public enum AdPlacement
{
	Store,
	GetMore,
	HUD,
	SpinUI,
	SlotUI,
	GetMoreHUD,
	Fairy,
	FreeShopPotions
}

#region AmazonSDK
/// <summary>
/// Each member's value equals the number in its name, so casting to int gives 200, 500 or 1200.
/// </summary>
public enum IAPGoldbars
{
	IAPGoldbars_v200 = 200,
	IAPGoldbars_v500 = 500,
	IAPGoldbars_v1200 = 1200
};
#endregion


#region Google Billing

/// <summary>
/// Opaque id strings for one leaderboard and the listed achievements; use them exactly as written,
/// since nothing here derives or checks them.
/// </summary>
public static class GPGSIds
{
	public const string leaderboard_hall_of_fame = "CgkIp9vt-PUGEAIQKA";

	public const string achievement_coin_collector = "CgkIp9vt-PUGEAIQAA";
	public const string achievement_coin_accumulator = "CgkIp9vt-PUGEAIQAQ";
	public const string achievement_coin_player = "CgkIp9vt-PUGEAIQAw";
	public const string achievement_high_roller = "CgkIp9vt-PUGEAIQBA";
	public const string achievement_coin_hoarder = "CgkIp9vt-PUGEAIQBQ";
	public const string achievement_coin_shark = "CgkIp9vt-PUGEAIQBg";
	public const string achievement_coin_king = "CgkIp9vt-PUGEAIQBw";
	public const string achievement_millionaire = "CgkIp9vt-PUGEAIQCQ";
	public const string achievement_coin_banker = "CgkIp9vt-PUGEAIQAg";
	public const string achievement_coin_master = "CgkIp9vt-PUGEAIQDg";
	public const string achievement_coin_emperor = "CgkIp9vt-PUGEAIQCA";
	public const string achievement_the_boss = "CgkIp9vt-PUGEAIQDQ";
	public const string achievement_the_wolf = "CgkIp9vt-PUGEAIQDA";
	public const string achievement_casino_lord = "CgkIp9vt-PUGEAIQDw";
	public const string achievement_aquaman = "CgkIp9vt-PUGEAIQEg";
	public const string achievement_hunter = "CgkIp9vt-PUGEAIQEw";
	public const string achievement_snorkeler = "CgkIp9vt-PUGEAIQEA";
	public const string achievement_captain = "CgkIp9vt-PUGEAIQEQ";
	public const string achievement_paladin = "CgkIp9vt-PUGEAIQFA";
	public const string achievement_unlocker = "CgkIp9vt-PUGEAIQFQ";
	public const string achievement_master_quester = "CgkIp9vt-PUGEAIQFg";
	public const string achievement_dreamer = "CgkIp9vt-PUGEAIQFw";
	public const string achievement_adventurer = "CgkIp9vt-PUGEAIQGQ";
	public const string achievement_wayfarer = "CgkIp9vt-PUGEAIQGA";
	public const string achievement_legendary = "CgkIp9vt-PUGEAIQGg";
	public const string achievement_platinum_chip = "CgkIp9vt-PUGEAIQGw";
	public const string achievement_tinkerer = "CgkIp9vt-PUGEAIQHA";
	public const string achievement_manipulator = "CgkIp9vt-PUGEAIQHQ";
	public const string achievement_upgrader = "CgkIp9vt-PUGEAIQHg";
	public const string achievement_maxed_out = "CgkIp9vt-PUGEAIQHw";
	public const string achievement_trader = "CgkIp9vt-PUGEAIQIA";
	public const string achievement_onearm_bandit = "CgkIp9vt-PUGEAIQIg";
	public const string achievement_mythical = "CgkIp9vt-PUGEAIQIw";
	public const string achievement_game_show = "CgkIp9vt-PUGEAIQIQ";
	public const string achievement_supporter = "CgkIp9vt-PUGEAIQJg";
	public const string achievement_new_kid = "CgkIp9vt-PUGEAIQCw";
	public const string achievement_first_steps = "CgkIp9vt-PUGEAIQCg";
	public const string achievement_thumbs_up = "CgkIp9vt-PUGEAIQJw";
	public const string achievement_power_up = "CgkIp9vt-PUGEAIQJA";
	public const string achievement_bottled = "CgkIp9vt-PUGEAIQJQ";
}

#endregion
