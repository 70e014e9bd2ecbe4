/*
 * Groups the scene objects for each coin or reward kind, mostly as Container and Counter pairs, so
 * other scripts reach them through one component. It has no logic, and each field holds whatever
 * the inspector or other code assigns.
 */
using UnityEngine;


public class pBlastOutReferences : MonoBehaviour
{
    /// <summary>
    /// The three single coin objects after this container have no counter field of their own.
    /// </summary>
    public GameObject boCoinUpContainer;
    public GameObject boCoin;
    public GameObject boDoubleCoin;
    public GameObject boTripeCoin;
    public GameObject boBonusCoinContainer;
    public GameObject boBonusCoinCounter;
    public GameObject boXPCoinContainer;
    public GameObject boXPCoinCounter;
    public GameObject boKarmaCoinContainer;
    public GameObject boKarmaCoinCounter;
    public GameObject boPrizeCoinContainer;
    public GameObject boPrizeCoinCounter;
    public GameObject boPremiumCoinContainer;
    public GameObject boPremiumCoinCounter;
    public GameObject boBlitzCoinContainer;
    public GameObject boBlitzCoinCounter;
    public GameObject boJokerCoinContainer;
    public GameObject boJokerCoinCounter;
    public GameObject boPortalCoinContainer;
    public GameObject boPortalCoinCounter;
    public GameObject boCometCoinContainer;
    public GameObject boCometCoinCounter;
    public GameObject boSpinTokenContainer;
    public GameObject boSpinTokenCounter;
    public GameObject boPrizeWonContainer;
    public GameObject boPrizeWonCounter;

    /// <summary>
    /// Potion breaks the bo-prefixed pattern: the main object comes first, then its counter and
    /// container.
    /// </summary>
    public GameObject Potion;
    public GameObject potionCounter;
    public GameObject potionContainer;

    /// <summary>
    /// boCoins25 pairs with a container but has no counter field.
    /// </summary>
    public GameObject boCoins25;
    public GameObject Coins25Container;
}
