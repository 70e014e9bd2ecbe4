/*
 * Runs a debug screen that shows the player's saved values and changes them. OnOpen finds the
 * references by a scene-wide search and then draws them. Refresh reads the master prefs, the
 * current table's karma, the upgrade levels and the prize counts into labels. IncPlayerLevel only
 * changes the prefs and does not redraw, so Refresh must be called after it.
 */
using UnityEngine;

/// <summary>
/// The debug player editor: shows the player's currencies, attributes, upgrade levels and prizes;
/// its buttons change them and refresh it.
/// </summary>
public static class cPlayerEditor
{
	private static pUIPlayerEditorReferences refs;

	public static void OnOpen()
	{
		refs = GameObject.Find("UIPlayerEditorReferences").GetComponent<pUIPlayerEditorReferences>();
		Refresh();
		cLoadingView.Hide();
	}

	/// <summary>
	/// Raises the level and sets the XP to that level's start.
	/// </summary>
	public static void IncPlayerLevel(int levels)
	{
		// The level stays between 1 and kSizeMaxLevel; level 3 with levels -5 becomes 1.
		// gEconomy.levels is indexed by the level itself.
		cMasterPrefs.Instance.Level = System.Math.Clamp(cMasterPrefs.Instance.Level + levels, 1, gConstants.kSizeMaxLevel);
		cMasterPrefs.Instance.XP = gEconomy.levels[cMasterPrefs.Instance.Level].exp;
	}

	public static void Refresh()
	{
		if (refs == null)
			return;

		cMasterPrefs prefs = cMasterPrefs.Instance;
		refs.dollars.text = prefs.Dollars.ToString();
		refs.coins.text = prefs.Coins.ToString();
		refs.xp.text = prefs.XP.ToString();
		refs.level.text = prefs.Level.ToString();
		refs.spinTokens.text = prefs.SpinTokens.ToString();
		// This shows the karma fill of the current table, not a value kept in the prefs.
		refs.karma.text = cTableCurrentKarmas.GetKarmaFillForCurrentTable().ToString();
		refs.bonus.text = prefs.GoldBars.ToString();
		refs.potion.text = prefs.InstantKarmaCount.ToString();
		refs.DiamondLabel.text = prefs.Diamonds.ToString();

		UILabel[] chips = { refs.upgradeBonus, refs.upgradeXP, refs.upgradeMagnet, refs.upgradeKarma, refs.upgradeBlitz,
			refs.upgradeComet, refs.upgradePortal, refs.upgradePrize, refs.upgradeDollar, refs.upgradeJoker };
		// The label order gives the chip ids, from upgradeBonus as id 1 to upgradeJoker as id 10.
		for (int i = 0; i < chips.Length; i++)
			chips[i].text = cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, i + 1).ToString();
		refs.upgradeCage.text = cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cKarma.COIN_SHIELD).ToString();
		refs.upgradeQuake.text = cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cKarma.COIN_QUAKE).ToString();
		refs.upgradeDozer.text = cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cKarma.MEGA_DOZER).ToString();
		refs.upgradeCannon.text = cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cKarma.COIN_CANNON).ToString();
		refs.upgradeTornado.text = cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cKarma.TORNADO).ToString();
		UILabel[] specials = { refs.upgradeRegen, refs.upgradeCap, refs.upgradeLuckPrize, refs.upgradeLuckCoin };
		// The special ids run 1 to 4 in this order: regen, cap, luck prize, luck coin.
		for (int i = 0; i < specials.Length; i++)
			specials[i].text = cUpgradesData.GetUpgradeLevel(UpgradeType.Special, i + 1).ToString();

		UILabel[] prizes = { refs.prizeCandy, refs.prizePuppy, refs.prizeBoomBox, refs.prizeChocolates, refs.prizePenguin,
			refs.prizeClock, refs.prizePanda, refs.prizeCar, refs.prizeMonkey, refs.prizeJester };
		for (int i = 0; i < prizes.Length; i++)
		{
			// The prizes are ids 1 to 10 on the player's current table. A label shows the sum of
			// the three colours, so 2 yellow and 1 blue show "3", and a missing set shows "0".
			mPrizeSet set = cPrizeData.GetPrizeForTable(prefs.TableId, i + 1);
			prizes[i].text = set == null ? "0" : (set.yellowCount + set.blueCount + set.redCount).ToString();
		}
	}
}
