/*
 * Shared enums and a small stored-prize record, plus gPlayer, a static holder whose player data
 * fields any code can read and write.
 */
using UnityEngine;

#region Top level declarations

public enum SlotState { none, researching, maxed}
/// <summary>
/// Numbering starts at 1, so tStepTapHere is 1 and tStepSpinTheWheel is 11; 0 matches no member.
/// </summary>
public enum TutorialSteps
{ tStepTapHere = 1, tStepTutPrizeCollected, tStepUpgradeStarted,
	tStepUpgradeComplete,tStepKarmaPotion, tStepUpcomingPrizeChange, tStepSecondQuestComplete, tStepSpinScreen, tStepHUDSpinTheWheel, tStepMainMenuSpinTheWheel, tStepSpinTheWheel
}
/// <summary>
/// SceneSwitchHandler compares these member names with the active scene's name, so each one must
/// match its scene exactly.
/// </summary>
public enum Scenes{ SceneLoading, SceneJungle, SceneCoinLab, SceneOptions, SceneWheel, ScenePrizes, SceneQuest,SceneShop,SceneSlot, SceneMain,ScenePlayerEditor, SceneSpawner}
public enum ScrollDirectiion{ Left, Right}
public enum SoftCurrencyType{Bucks, GoldBars, InstantKarma, SpinTokens}
/// <summary>
/// Starts at 1: Coins is 1, and the members run up to Tornado at 10.
/// </summary>
public enum QuestRewardTypes{ Coins = 1, Token, Potion, PowerUpCannon, PowerUpMegaDozer, PowerUpFence, SuperCannon, SuperMegaDozer, SuperFence, Tornado }
public enum UpdationType{ tAdd = 1, tRemove }

public struct mPrizeStored
{	
	public int totalCount;
	public int consumedCount;	
}

public static class gPlayer 
{
	public static mPlayer data;
	public static mPlayerExt dataExt;
	public static mPlayerExt2 dataExt2;
	public static mStoredPrizes storedPrizes;
}

#endregion
