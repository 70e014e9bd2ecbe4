/*
 * Turns a shop button click into one cShop purchase call, chosen first by the inspector-set item
 * type and then by the amount. Most calls pass isSale along; the 50 coin, 10 bucks, 4 potion and 1
 * potion packs take no flag. An amount with no matching branch does nothing and logs nothing. The
 * error log is reached only for an item type value outside the five that are checked.
 */
using UnityEngine;

public class eBuyShopItem : MonoBehaviour
{
    /// <summary>
    /// Must equal one of the pack sizes tested in OnClick for the chosen type. For example, 650
    /// with coins selects Buy650Coins, while 700 with coins makes the click do nothing.
    /// </summary>
    public int amount;
    public ItemTypes itemType;

    /// <summary>
    /// Hidden from the Inspector, so it stays false unless other code sets it before a click; it is
    /// forwarded to every purchase call that accepts it.
    /// </summary>
    [HideInInspector]
    public bool isSale = false;

    /// <summary>
    /// Chooses which group of pack sizes OnClick checks the amount against.
    /// </summary>
    public enum ItemTypes
    {
        coins, bucks, potions, GoldBars,tokens
    };

    void OnClick()
    {
        if (itemType == ItemTypes.coins)
        {
            if (amount == 1500)
            {
                cShop.Buy1500Coins(isSale);
            }
            else if (amount == 650)
            {
                cShop.Buy650Coins(isSale);
            }
            else if (amount == 300)
            {
                cShop.Buy300Coins(isSale);
            }
            else if (amount == 50)
            {
                cShop.Buy50Coins();
            }
            else if (amount == 4000)
            {
                cShop.Buy4000Coins(isSale);
            }
        }
        else if (itemType == ItemTypes.bucks)
        {
            if (amount == 10)
            {
                cShop.Buy10Bucks();
            }
            else if (amount == 30)
            {
                cShop.Buy30Bucks(isSale);
            }
            else if (amount == 75)
            {
                cShop.Buy75Bucks(isSale);
            }
            else if (amount == 200)
            {
                cShop.Buy200Bucks(isSale);
            }
        }
        else if (itemType == ItemTypes.tokens)
        {
            if (amount == 15)
            {
                cShop.Buy15Tokens(isSale);
            }
            else if (amount == 35)
            {
                cShop.Buy35Tokens(isSale);
            }
            else if (amount == 100)
            {
                cShop.Buy100Tokens(isSale);
            }

        }
        else if (itemType == ItemTypes.potions)
        {
            if (amount == 15)
            {
                cShop.Buy15Potions(isSale);
            }
            else if (amount == 4)
            {
                cShop.Buy4Potions();
            }
            else if (amount == 1)
            {
                cShop.Buy1Potions(); //no sale
            }

        }
        else if (itemType == ItemTypes.GoldBars)
        {
            if (amount == 200)
            {
                cShop.Buy200GoldeBars(isSale);
            }
            else if (amount == 500)
            {
                cShop.Buy500GoldeBars(isSale);
            }
            else if (amount == 1200)
            {
                cShop.Buy1200GoldeBars(isSale);
            }
        }
        else
        {
            Debug.LogError("InvalidItemType: need to set the type on button from Inspector");
        }
    }
}
