using System;
using System.Collections.Generic;
using UnityEngine;

public static class cQuestCard
{
	public static int cardsTableId;
	public static int cellRevealedId;
	public static GameObject cellRevealedObj;
	public static bool isCellPurchased;
	public static void AnimateReward()
	{
		throw new NotImplementedException();
	}

	public static void CloseCardGoBackToQuest(bool backButton)
	{
		throw new NotImplementedException();
	}

	/// <summary>
	/// The prize's sprite, e.g. prize 3 in colour 1 is "prize_jungle_3_1" on the jungle table and
	/// "prize_3_1" on the ocean table.
	/// </summary>
	public static string GetPrizeSpriteName(int tableId, int prizeId, int prizeColor)
	{
		return (tableId == 1 ? "prize_jungle_" : "prize_") + prizeId + "_" + prizeColor;
	}

	public static void OnOpen(GameObject activeKit, object data, int cardId)
	{
		throw new NotImplementedException();
	}

	public static void RefreshLabels()
	{
		throw new NotImplementedException();
	}

	public static void RevealCell(int count)
	{
		throw new NotImplementedException();
	}

}
