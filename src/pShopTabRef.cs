/*
 * Shows a shop item's price and optional sale marker. UpdateCell returns at once if no cutPrice
 * object is assigned. Otherwise it shows the discounted price with the marker, or hides the
 * marker. Hiding leaves priceLbl's text as it was.
 */
using System;
using UnityEngine;


public class pShopTabRef : MonoBehaviour
{
    public UILabel priceLbl;
    public GameObject cutPrice;

    public float price;

    public UILabel percentageExtraLabel;

    public int Qunatity;
    public eBuyShopItem buyBtnValues;
    [HideInInspector]
    public bool isSaleEnabled;
    public GameObject saleBanner;

    public void UpdateCell( float salefactor, bool shouldShow )
    {
        // cut price may not present if there is no sale
        if( !cutPrice )
        {
            return;
        }

        if( shouldShow )
        {
            ShowCutPrice( salefactor );
        }
        else
        {
            HideCutPrice();
        }

        UpdatePercentageExtaLabel();
    }

    void ShowCutPrice( float salefactor)
    {
        NGUITools.SetActive( cutPrice, true );
        // salefactor is the fraction taken off: price 4.99 with 0.2 gives 4.99 - 0.998 = 3.992,
        // which Math.Round shows as $3.99.
        double cutPriceValue = price - ( price * salefactor );
        priceLbl.text = "$" + Math.Round( cutPriceValue, 2 );
    }

    void HideCutPrice()
    {
        NGUITools.SetActive( cutPrice, false );
    }

    /// <summary>
    /// Empty body, so UpdateCell's final call has no effect.
    /// </summary>
    void UpdatePercentageExtaLabel()
    {
    }    
}
