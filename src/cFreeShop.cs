/*
 * Handles the free tab of the shop. OnOpen logs the visit and refreshes the labels and the banner.
 * NoVideoAvailable, NoInternetAccess and RewardFailed each open one dialog, for a missing video,
 * missing internet or an unavailable reward.
 */
#define test_prezinfo

#define REAL
using UnityEngine;
using System;

public static class cFreeShop
{
    public static bool interstitialAdsRecieved = false;
    static string flurryAdSpace = System.String.Empty;
    
    public enum RewardType
    {
        bucks,token,coin
    }
 
    static bool flurryVideoAvailable;
    static bool adColonyVideoAvailable;
   
    static RewardType rewardType;
 
    const int coinRewards=10;
    const int otherRewards=1;
    const int kVideoSeenCoinsReward = 15;
    #region interface

    public static void OnOpen()
    {
        cAnalyticsInterface.BankFree();
        cShop.RefreshLabels();
        // The default free-shop banner is requested only when bundles are disabled.
        cShop.SetFreeShopDefaultBanner(cShop.isBundleEnabled == false);
    }


    public static void ShowVideo(string placementName)
    {  
    }

    public static void GiveRewardOnVideoSuccess(string placementName)
    {

    }

    #endregion
    #region Private func

    public static void NoVideoAvailable()
    {
        cHudDialogs.ShowVideoNotAvailableDlg();
    }

    public static void NoInternetAccess()
    {
        cHudDialogs.ShowInternetRequiredDlg();
    }

    public static void RewardFailed()
    {
        cHudDialogs.ShowRewardNotAvailableDlg();
    }

    #endregion
}
