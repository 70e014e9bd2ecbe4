using System;
using UnityEngine;

/// <summary>
/// The upgrade slots of the coin lab, kept in the master prefs: level, state (a SlotState) and when
/// the research started. Chips and karma powers have ids 1 to 10, specials 1 to 4; the top level is 10.
/// </summary>
public static class cUpgradesData
{
	public static mUpgradeState GetUpgrade(UpgradeType type, int id)
	{
		return cMasterPrefs.Instance.GetUpgrade(type, id);
	}

	public static int GetUpgradeLevel(UpgradeType type, int id)
	{
		return GetUpgrade(type, id).upgradelevel;
	}

	public static int GetUpgradeState(UpgradeType type, int id)
	{
		return GetUpgrade(type, id).slotState;
	}

	public static void StartUpgradeResearch(UpgradeType type, int id)
	{
		mUpgradeState upgrade = GetUpgrade(type, id);
		upgrade.slotState = (int)SlotState.researching;
		upgrade.SetResearchTime(DateTime.Now);
		cMasterPrefs.Instance.SaveUpgrades(type);
	}

	/// <summary>
	/// One level up; the slot is idle again, or maxed at the top level.
	/// </summary>
	public static void IncrementUpgradeLevel(UpgradeType type, int id)
	{
		mUpgradeState upgrade = GetUpgrade(type, id);
		upgrade.upgradelevel = Math.Min(gConstants.UPGRADE_MAX_LEVEL, upgrade.upgradelevel + 1);
		upgrade.slotState = (int)(upgrade.upgradelevel == gConstants.UPGRADE_MAX_LEVEL ? SlotState.maxed : SlotState.none);
		cMasterPrefs.Instance.SaveUpgrades(type);
		cAnalyticsInterface.PUUpgrade(type + "_" + id, upgrade.upgradelevel);
	}

	/// <summary>
	/// An idle slot below the top level whose recipe the player holds.
	/// </summary>
	public static bool IsUpgradeReady(UpgradeType type, int id)
	{
		mUpgradeState upgrade = GetUpgrade(type, id);
		return upgrade.slotState == (int)SlotState.none && upgrade.upgradelevel < gConstants.UPGRADE_MAX_LEVEL
			&& cCoinLab.PlayerHasItems(cData.GetRecipeForUpgrade(type, id, upgrade.upgradelevel));
	}

	public static int GetRecepiesReadyCount()
	{
		int count = 0;
		foreach (UpgradeType type in Enum.GetValues(typeof(UpgradeType)))
			for (int id = 1; id <= IdCount(type); id++)
				if (IsUpgradeReady(type, id))
					count++;
		return count;
	}

	/// <summary>
	/// The first ready id of the type, or -1 when none is ready.
	/// </summary>
	public static int GetFirstUpgradeReadyId(UpgradeType type)
	{
		for (int id = 1; id <= IdCount(type); id++)
			if (IsUpgradeReady(type, id))
				return id;
		return -1;
	}

	/// <summary>
	/// How much of all upgrading is done, 0 to 1: the levels gained over the levels there are to gain.
	/// </summary>
	public static float GetAllUpgradesProgressPercentage()
	{
		int gained = 0, total = 0;
		foreach (UpgradeType type in Enum.GetValues(typeof(UpgradeType)))
			for (int id = 1; id <= IdCount(type); id++)
			{
				gained += GetUpgradeLevel(type, id) - 1;
				total += gConstants.UPGRADE_MAX_LEVEL - 1;
			}
		return gained / (float)total;
	}

	private static int IdCount(UpgradeType type)
	{
		return type == UpgradeType.Special ? 4 : 10;
	}
}
