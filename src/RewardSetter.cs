/*
 * Holds fixed reward amounts. Each method overwrites all five RewardType keys in the caller's
 * dictionary, so later lookups always find a key. Video coins give 20, while gift coins give 5.
 */
using UnityEngine;
using System.Collections.Generic;

public class RewardSetter
{
	int videoCoinReward = 20;
	int videoGoldBarReward = 15;
	int videoPotionReward = 1;
	int videoSpinReward = 1;
	int videoBuckReward = 2;

	int giftCoinReward = 5;
	int giftGoldBarReward = 5;
	int giftSpinReward = 1;
	int giftBuckReward = 2;
	int giftPotionReward = 1;
	
	public void SetVideoRewards(IDictionary<RewardType, int> data)
	{
		// The indexer adds a missing key or replaces an existing one, so calling this again never
		// throws.
		data[RewardType.Coins] = videoCoinReward;
		data[RewardType.Bucks] = videoBuckReward;
		data[RewardType.SpinTokens] = videoSpinReward;
		data[RewardType.Potions] = videoPotionReward;
		data[RewardType.GoldBars] = videoGoldBarReward;
	}

	public void SetFreeRewards(IDictionary<RewardType, int> data)
	{
		data[RewardType.Coins] = giftCoinReward;
		data[RewardType.Bucks] = giftBuckReward;
		data[RewardType.SpinTokens] = giftSpinReward;
		data[RewardType.GoldBars] = giftGoldBarReward;
		data[RewardType.Potions] = giftPotionReward;
	}
}
