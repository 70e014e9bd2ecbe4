/*
 * Holds a reward type and amount; both constructors are private, and GetReward returns this same
 * instance.
 */
using UnityEngine;

public class AdReward
{	
	private RewardType _rewardType;
	private int _amount;

	private AdReward()
	{
		_rewardType = RewardType.Coins;
		_amount = 0;
	}

	private AdReward(RewardType type, int amount )
	{
		_rewardType = type;
		_amount = amount;
	}

	public AdReward GetReward()
	{
		return this;
	}
}
