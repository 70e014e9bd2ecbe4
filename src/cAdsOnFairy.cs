/// <summary>
/// The reward the fairy's video offer pays (eShowAdsOnFairyClick); nothing changes it, so the offer
/// is for coins.
/// </summary>
public static class cAdsOnFairy
{
	public static RewardType currentRewardType;
}
