using UnityEngine;

/// <summary>
/// The open quest card over the quest map: shows what each cell asks for and which cells are
/// revealed, reveals the tapped cell of the current card, and closes back to the map.
/// </summary>
public static class cQuestCard
{
	/// <summary>
	/// The table whose prizes the cards ask for, the jungle table, as eQuestCellClick checks them.
	/// </summary>
	public static int cardsTableId = 1;
	public static int cellRevealedId;
	public static GameObject cellRevealedObj;
	/// <summary>
	/// Set when a key was bought for the cell, so revealing it takes nothing from the player.
	/// </summary>
	public static bool isCellPurchased;

	private static cQuestCardBuilder card;
	private static pQuestCardBottomBarReferences bottomBar;
	private static int cardId;

	public static void AnimateReward()
	{
		// A key bought while the map shows has no card open to animate.
		if (card != null)
		{
			card.AnimateReward();
		}
	}

	/// <summary>
	/// The back key closes the card the same way as its close button.
	/// </summary>
	public static void CloseCardGoBackToQuest(bool backButton)
	{
		cUI.activeId = cUI.UI.quest;
		GameObject.Destroy(card.gameObject);
	}

	/// <summary>
	/// The prize's sprite, e.g. prize 3 in colour 1 is "prize_jungle_3_1" on the jungle table and
	/// "prize_3_1" on the ocean table.
	/// </summary>
	public static string GetPrizeSpriteName(int tableId, int prizeId, int prizeColor)
	{
		return (tableId == 1 ? "prize_jungle_" : "prize_") + prizeId + "_" + prizeColor;
	}

	/// <summary>
	/// activeKit is the card just built by cQuestCardBuilder for cardId.
	/// </summary>
	public static void OnOpen(GameObject activeKit, object data, int cardId)
	{
		card = activeKit.GetComponent<cQuestCardBuilder>();
		bottomBar = activeKit.GetComponent<pQuestCardBottomBarReferences>();
		cQuestCard.cardId = cardId;
		RefreshLabels();
		cAudio.PlaySound(cAudio.Sound.islandOpen);
	}

	/// <summary>
	/// Shows the player's gold bars and bucks, and on each cell what it asks for until it is
	/// revealed.
	/// </summary>
	public static void RefreshLabels()
	{
		// The shortfall dialogs close the card, so their buttons may find none open.
		if (card == null)
		{
			return;
		}
		bottomBar.currentBonusCoins.text = cMasterPrefs.Instance.GoldBars.ToString();
		bottomBar.currentPartyBucks.text = cMasterPrefs.Instance.Dollars.ToString();

		mQuestCard quest = gEconomy.questCardsList[cardId];
		for (int i = 0; i < quest.questCells; i++)
		{
			mQuestCell cell = quest.cellsList[i];
			pQuestCellReferences cellRefs = card.questCellRefs.cellsList[i].GetComponent<pQuestCellReferences>();
			bool revealed = cQuestData.IsQuestCellUnLocked(cardId, i);

			// Types: 1 gold bars, 2 bucks, 3 prizes, 4 chip, 5 karma and 6 special upgrade levels,
			// 7 coin score, 8 diamonds; the counts of 9 to 11 show the number alone.
			NGUITools.SetActive(cellRefs.goldBarImage.gameObject, cell.type == gConstants.kBonusCoinCell);
			NGUITools.SetActive(cellRefs.buckImage.gameObject, cell.type == gConstants.kBucksCell);
			NGUITools.SetActive(cellRefs.prizeImage.gameObject, cell.type == gConstants.kPrizeCell);
			NGUITools.SetActive(cellRefs.chipImage.gameObject, cell.type == gConstants.kCoinUpgrade || cell.type == gConstants.kKarmaUpgrade);
			NGUITools.SetActive(cellRefs.SpecialImage.gameObject, cell.type == gConstants.kSpecialUpgrade);
			NGUITools.SetActive(cellRefs.coinImage.gameObject, cell.type == gConstants.kCoinCell);
			NGUITools.SetActive(cellRefs.Diamondimage.gameObject, cell.type == gConstants.kDimondCell);
			cellRefs.prizeImage.spriteName = GetPrizeSpriteName(cardsTableId, cell.prizeId, cell.prizeColor);

			cellRefs.costLabel.text = cell.quantity.ToString();
			NGUITools.SetActive(cellRefs.costLabel.gameObject, !revealed);
			NGUITools.SetActive(cellRefs.greenTick.gameObject, revealed);
			NGUITools.SetActive(cellRefs.CompeltedImage.gameObject, revealed);
			// A revealed cell takes no more taps, so it is never paid twice.
			cellRefs.GetComponent<BoxCollider>().enabled = !revealed;
		}
	}

	/// <summary>
	/// Reveals cell cellRevealedId of the current card. The gold bars, bucks or prizes from tableId
	/// that it asks for are paid unless a key was bought for it; the last cell completes the card,
	/// which pays its reward and unlocks the next one.
	/// </summary>
	public static void RevealCell(int tableId)
	{
		int questId = cMasterPrefs.Instance.CurrentQuestCard;
		mQuestCell cell = gEconomy.questCardsList[questId].cellsList[cellRevealedId - 1];
		if (!isCellPurchased)
		{
			switch (cell.type)
			{
				case gConstants.kBonusCoinCell: cData.AddGoldbars(-cell.quantity); break;
				case gConstants.kBucksCell: cData.AddDollars(-cell.quantity); break;
				case gConstants.kPrizeCell: cPrizeData.ConsumePrizeWithAmount(tableId, cell.prizeId, cell.prizeColor, cell.quantity); break;
			}
		}
		isCellPurchased = false;

		cAudio.PlaySound(cAudio.Sound.cellReveal);
		cAnalyticsInterface.QuestCellunlocked(cellRevealedId);
		cQuestData.UnlockQuestCell(questId, cellRevealedId - 1);
		if (cMasterPrefs.Instance.CurrentQuestCard != questId)
		{
			cAudio.PlaySound(cAudio.Sound.questUnlock);
			cAnalyticsInterface.QuestCardCompleted();
		}
		RefreshLabels();
	}
}
