/*
 * Asks cAdsManager to show an ad for the inspector-set placement and reward. Potion rewards from
 * the free shop or the get-more HUD must first pass a cooldown. If fewer than
 * gConstants.kSecsInTwoDays seconds have passed since the stored potion video timestamp, the
 * no-video message is shown instead.
 */
using UnityEngine;
using System;

public class eWatchVideoClick : MonoBehaviour
{
    public RewardType rewardType;
    public AdPlacement placement;

    void OnClick()
    {
        if (placement == AdPlacement.FreeShopPotions && rewardType == RewardType.Potions)
        {
            DisplayAdForPotion();
            return;
        }
        if (placement == AdPlacement.GetMoreHUD && rewardType == RewardType.Potions)
        {
            DisplayAdForPotion();
            return;
        }
        cAdsManager.Instance.ShowAds(placement, rewardType);
    }

    void DisplayAdForPotion()
    {
        double now = cUtils.ConvertFromTimeToUnix(DateTime.Now);
        double diff = now - cMasterPrefs.Instance.VideoForPotionTimeStamp;
        if (diff < gConstants.kSecsInTwoDays)
        {
            cFreeShop.NoVideoAvailable();
        }
        else
        {
            cAdsManager.Instance.ShowAds(placement, rewardType);
        }
    }
}
