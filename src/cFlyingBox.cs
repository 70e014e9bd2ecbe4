/*
 * Decides what a flying box click gives. The first click ever raises a coin reward. Later clicks
 * draw a number from 0 to 1, show the ads confirmation dialog above 0.3, and otherwise pick a free
 * reward type announced through OnFlyingBoxRewardReceived.
 */
using UnityEngine;
using System;

public class cFlyingBox
{

    private float probability;
    private float probabilityFreeReward = 0.3f;
    public static Action<RewardType> OnFlyingBoxRewardReceived;

    public void CalculateReward()
    {
        if (cMasterPrefs.Instance.IsFairyClickedFirstTime)
        {
            // The flag is cleared before the event is raised, so the guaranteed coins are given
            // once.
            cMasterPrefs.Instance.IsFairyClickedFirstTime = false;
            OnFlyingBoxRewardReceived(RewardType.Coins);
        }
        else
        {
            probability = UnityEngine.Random.Range(0f, 1f);

            if (probability > probabilityFreeReward)
            {
                cHudDialogs.ShowAdsConfirmationDialog();
            }
            else
            {
                GiveFreeReward();
            }
        }
    }

    private void GiveFreeReward()
    {
        float random_offerProbability = UnityEngine.Random.Range(0f, 1f);

        // Bands by the draw: below 0.4 coins, 0.4 to 0.8 gold bars, 0.8 to 0.9 bucks, and 0.9 to 1
        // spin tokens; for example, 0.85 gives bucks.
        if (random_offerProbability > 0.0f && random_offerProbability < 0.4f)
        {
            OnFlyingBoxRewardReceived(RewardType.Coins);
        }
        else if (random_offerProbability > 0.4f && random_offerProbability < 0.8f)
        {
            OnFlyingBoxRewardReceived(RewardType.GoldBars);
        }
        else if (random_offerProbability > 0.8f && random_offerProbability < 0.9f)
        {
            OnFlyingBoxRewardReceived(RewardType.Bucks);
        }
        else if (random_offerProbability > 0.9f && random_offerProbability < 1f)
        {
            OnFlyingBoxRewardReceived(RewardType.SpinTokens);
        }
    }
}
