using System;
using System.Collections.Generic;
using UnityEngine;

public static class cSlot
{
	public static int betBucksFactorIndex;
	public static int betGoldFactorIndex;
	public static bool isSpinning;
	public static void HideMoreGoldBarDialog()
	{
		throw new NotImplementedException();
	}

	public static void HideMorePartyBucksDialog()
	{
		throw new NotImplementedException();
	}

	public static void OnClose()
	{
		throw new NotImplementedException();
	}

	public static void RefreshLabels()
	{
		throw new NotImplementedException();
	}

	public static void UpdateBet()
	{
		throw new NotImplementedException();
	}

	public static void UpdateBetBucks()
	{
		throw new NotImplementedException();
	}

	public static void UpdateNewsFeed()
	{
		throw new NotImplementedException();
	}

}
