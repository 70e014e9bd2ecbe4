/*
 * Holds one lab slot's UI: level stars, fill bar, research, speed-up and instant buttons with cost
 * labels, and name, level, time and count labels.
 */
using UnityEngine;
using System.Collections.Generic;


public class pSlotReferences : MonoBehaviour
{
    public List<GameObject> levelStars;
    public GameObject fillBar;
    public GameObject fillBarCover;

    public GameObject btnResearch;
    public GameObject btnSpeedUp;
    public GameObject btnInstant;


    /// <summary>
    /// checks and levelStars are lists whose length comes from the inspector.
    /// </summary>
    public List<GameObject> checks;
    public UILabel lblInstantCost;
    public UILabel lblSpeedUpCost;

    public UILabel lblCount1;
    public UILabel lblCount2;
    public UILabel lblCount3;
    public UILabel lblName;
    public UILabel lblLevel;
    public UILabel lblTime;
    public GameObject maxedOut;
    public GameObject imgIcon;
    public GameObject bgNeon;
    public GameObject btnQuest;
    public GameObject unlockStates;
}
