/*
 * Lets one component class serve all five menu tabs: the TabType value names the tab, and
 * tab-specific fields stay empty on tabs that do not use them.
 */
using UnityEngine;


public class pMenuTabRefs : MonoBehaviour
{
    public enum TabType
    {
        tables,
        quests,
        prizes,
        lab,
        shop
    }

    public TabType type;
    public UILabel questStats;
    public UILabel questName;
    public UILabel questReadyToUnlockCells;
    public UILabel questVisitBaseCamp;
    public GameObject sale;
    public GameObject bigSale;
    /// <summary>
    /// These arrays start with three slots each; serialized inspector data can change that size.
    /// </summary>
    public UISprite[] images = new UISprite[3];
    public UILabel[] prizeCounts = new UILabel[3];
    public GameObject[] levelStars1 = new GameObject[3];
    public GameObject[] levelStars2 = new GameObject[3];
    public GameObject[] levelStars3 = new GameObject[3];
}
