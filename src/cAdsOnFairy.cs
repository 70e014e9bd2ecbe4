using System;
using System.Collections.Generic;
using UnityEngine;

public static class cAdsOnFairy
{
	public static RewardType currentRewardType;
}
