/*
 * Serves as a global registry of economy data: settings objects and lookup tables for upgrades,
 * wheel slots, levels, research speedups, prize values and quest cards. All members are static, so
 * any code can reach them without an instance. Every dictionary starts empty and every settings
 * field starts null until something assigns it.
 */
using UnityEngine;
using System.Collections.Generic;

public static class gEconomy
{
	public static mGeneralSettings generalSettings;

	/// <summary>
	/// Upgrade tables are keyed by string, while the wheel, level, speedup and quest tables use int
	/// keys.
	/// </summary>
	public static Dictionary<string, mUpgradeChip> upgradesChip = new Dictionary<string, mUpgradeChip> ();
	public static Dictionary<string, mUpgradeKarma> upgradesKarma = new Dictionary<string, mUpgradeKarma> ();
	public static Dictionary<string, mUpgradeSpecial> upgradesSpecial = new Dictionary<string, mUpgradeSpecial> ();

	public static mWheelSettings wheelSettings;
	public static Dictionary<int, mWheelSlot> standardWheelSlots = new Dictionary<int, mWheelSlot> ();
	public static Dictionary<int, mWheelSlot> megaWheelSlots = new Dictionary<int, mWheelSlot> ();

	public static mSlotSettings slotSettings;

	public static Dictionary<int, mLevel> levels = new Dictionary<int, mLevel> ();


	public static Dictionary<int, mResearchSpeedup> researchSpeedups = new Dictionary<int, mResearchSpeedup> ();

	public static Dictionary<string, mPrizeValues> prizeValuesOcean = new Dictionary<string, mPrizeValues> ();
	public static Dictionary<string, mPrizeValues> prizeValuesJungle = new Dictionary<string, mPrizeValues> ();

	public static Dictionary<int, mQuestCard> questCardsList = new Dictionary<int, mQuestCard> ();
}
