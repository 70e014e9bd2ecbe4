/*
 * Shows a fairy-placement ad for the current fairy reward type on click.
 */
using UnityEngine;

public class eShowAdsOnFairyClick : MonoBehaviour
{
    void OnClick()
    {
		cAdsManager.Instance.ShowAds(AdPlacement.Fairy, cAdsOnFairy.currentRewardType);
    }
}
