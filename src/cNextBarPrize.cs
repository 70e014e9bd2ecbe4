/// <summary>
/// The prize the prize bar drops next on the current table, kept in the master prefs. When none is
/// kept one is rolled, so there is always one to show.
/// </summary>
public static class cNextBarPrize
{
	public static mNextPrize GetNextPrize()
	{
		if (cMasterPrefs.Instance.GetNextPrize(cMasterPrefs.Instance.TableId) == null)
		{
			DecideNextRandomPrize();
		}
		return cMasterPrefs.Instance.GetNextPrize(cMasterPrefs.Instance.TableId);
	}

	public static void SetNextPrize(int prizeId, int prizeColor)
	{
		mNextPrize prize = new mNextPrize();
		prize.prizeId = prizeId;
		prize.prizeColor = prizeColor;
		cMasterPrefs.Instance.SetNextPrize(cMasterPrefs.Instance.TableId, prize);
	}

	public static void DecideNextRandomPrize()
	{
		mPoolPrize prize = cPool.GetPrizeFromAllThreePools();
		SetNextPrize(prize.id, prize.color);
	}

	/// <summary>
	/// The change-prize dialog's buy: for UPCOMING_RANDOM_BUY_PRICE_BUCKS bucks the next prize is
	/// rolled from the bought-prize pools and the bar glows. Without the bucks nothing changes.
	/// </summary>
	public static void BuyRandomPrize()
	{
		int price = gConstants.UPCOMING_RANDOM_BUY_PRICE_BUCKS;
		if (!cData.HasEnoughPartyBucks(price))
			return;
		cData.AddDollars(-price);
		mPoolPrize prize = cPool.GetRandomBoughtPrize();
		SetNextPrize(prize.id, prize.color);
		cHud.ShowNextPrizeOnFillBar2D();
		cHud.ShowGlowOnPrizeChange();
		cAnalyticsInterface.PlayAreaNextPrizeBuy(price);
	}
}
