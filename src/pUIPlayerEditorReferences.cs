/*
 * Holds editor-assigned labels for the player editor screen: currencies, player attributes, one
 * label per upgrade and one per prize, plus diamonds. It has no logic.
 */
using UnityEngine;

public class pUIPlayerEditorReferences : MonoBehaviour
{
    #region Currencies
    public UILabel dollars;
    public UILabel coins;
    #endregion

    #region Player Attributes
    public UILabel xp;
    public UILabel level;
    public UILabel spinTokens;
    public UILabel karma;
    public UILabel bonus;
    public UILabel potion;
    #endregion

    #region Player Upgrades
    /// <summary>
    /// Nineteen upgrade labels follow, each a separate field named after its upgrade.
    /// </summary>
    public UILabel upgradeBonus; // Bonus Multiplier!
    public UILabel upgradeXP; // XP Multiplier!
    public UILabel upgradeMagnet;
    public UILabel upgradeKarma; // Karma Up!
    public UILabel upgradeBlitz;
    public UILabel upgradeComet;
    public UILabel upgradePortal;
    public UILabel upgradePrize;
    public UILabel upgradeDollar;
    public UILabel upgradeJoker; // Joker Chance
    public UILabel upgradeCage; // Prize Cage!
    public UILabel upgradeQuake;
    public UILabel upgradeDozer;
    public UILabel upgradeTornado;
    public UILabel upgradeCannon;
    public UILabel upgradeRegen;
    public UILabel upgradeCap;
    public UILabel upgradeLuckPrize;
    public UILabel upgradeLuckCoin;
    #endregion

    #region Prizes
    /// <summary>
    /// Ten prize labels, one per prize type.
    /// </summary>
    public UILabel prizeCandy;
    public UILabel prizePuppy;
    public UILabel prizeBoomBox;
    public UILabel prizeChocolates;
    public UILabel prizePenguin;
    public UILabel prizeClock;
    public UILabel prizePanda;
    public UILabel prizeCar;
    public UILabel prizeMonkey;
    public UILabel prizeJester;
    #endregion

    /// <summary>
    /// Diamond label, kept apart from the currency region above.
    /// </summary>
    public UILabel DiamondLabel;

}
