/*
 * Builds the quest screen in three parts: the island buttons, the shortfall dialogs, and the quest
 * card prefab. The islands and dialogs are new objects each time. The card is loaded through
 * Resources and topped up only to twelve cells, so a repeat build adds nothing to it.
 * eQuestSceneLoad is added last, after every reference it may look up exists.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class SceneTable
{
	static void BuildSceneQuest()
	{
		pQuestReferences quest = Add<pQuestReferences>("quest_references");
		// Quest ids run from 1 to MAX_QUEST, and each island is stored at index id - 1.
		quest.questIslands = new eQuestIslandClick[cQuestData.MAX_QUEST];
		for (int id = 1; id <= cQuestData.MAX_QUEST; id++)
		{
			eQuestIslandClick island = Engine.Placeholder("Quest" + id, quest.questPanel.transform).AddComponent<eQuestIslandClick>();
			island.QuestID = id;
			quest.questIslands[id - 1] = island;
		}
		quest.backBtnQuest.AddComponent<eCloseClicked>();
		pQuestDialogReferences dialogs = Add<pQuestDialogReferences>("quest_dialogs_references");
		Nest(dialogs, "bucksDialog", "countBucks");
		Nest(dialogs, "goldBarsDialog", "countGoldBars");
		Nest(dialogs, "diamondDialog", "countDiamonds");
		Nest(dialogs, "CoinDialog", "countCoins");
		Nest(dialogs, "prizesDialog", "count", "prize_img");
		Nest(dialogs, "upgradesDialog", "upgradeName", "chip_img", "upgradeNowClickScript");
		// One row of stars for each required upgrade level 1..10, with as many stars as the level.
		dialogs.stars = new GameObject[10];
		for (int row = 0; row < dialogs.stars.Length; row++)
		{
			dialogs.stars[row] = Engine.Placeholder("stars" + (row + 1), dialogs.upgradesDialog.transform);
			// Row r gets r + 1 stars named star0 through star r; for example, stars3 (row 2) holds
			// star0, star1 and star2.
			for (int star = 0; star <= row; star++) Engine.Placeholder("star" + star, dialogs.stars[row].transform).AddComponent<UISprite>();
		}
		// Each shortfall dialog's button leads to where the missing prize, currency or upgrade is had.
		string[] shortfalls = { "prizesDialog", "diamondDialog", "CoinDialog", "wheelDialog", "slotDialog", "PotionDialog" };
		eDialogPrizeClick.PrizeType[] leadsTo = { eDialogPrizeClick.PrizeType.prize, eDialogPrizeClick.PrizeType.Diamond, eDialogPrizeClick.PrizeType.CoinScore,
			eDialogPrizeClick.PrizeType.SpinWheel, eDialogPrizeClick.PrizeType.SpinSlot, eDialogPrizeClick.PrizeType.Potion };
		// The two arrays are paired by index, so both must keep the same order and length.
		for (int i = 0; i < shortfalls.Length; i++) Button<eDialogPrizeClick>(dialogs, "btnGet", shortfalls[i]).type = leadsTo[i];
		// This behaviour was nested into upgradesDialog above; here it only gets its target.
		dialogs.upgradeNowClickScript.type = eDialogPrizeClick.PrizeType.chip;
		// Each shortfall dialog that a cell opens has its close button.
		foreach (string dialog in new[] { "bucksDialog", "goldBarsDialog", "diamondDialog", "slotDialog", "wheelDialog", "PotionDialog", "CoinDialog",
			"prizesDialog", "upgradesDialog" })
			Button<eQuestDialogClose>(dialogs, "btnClose", dialog);
		// Hidden after their buttons exist, since Button puts each button under the named dialog.
		foreach (string dialog in new[] { "blocker", "bucksDialog", "lockedIslandDialog", "jungleLockedDialog", "jungleUnlockedDialog", "goldBarsDialog",
			"diamondDialog", "slotDialog", "wheelDialog", "PotionDialog", "CoinDialog", "prizesDialog", "upgradesDialog", "cellRevealEffect" })
			Part(dialogs, dialog).SetActive(false);

		// The card prefab that an island opens: its builder, its close and the twelve cells it lays out.
		cQuestCardBuilder card = ((GameObject)Resources.Load(eQuestIslandClick.QUESTCARDPREFAB)).GetComponent<cQuestCardBuilder>();
		List<GameObject> cells = card.questCellRefs.cellsList;
		// The close button is added only while the card has no cells, so a card that already has
		// its cells keeps its single close.
		if (cells.Count == 0) Engine.Placeholder("btnClose", card.transform).AddComponent<eQuestCardCloseClick>();
		// The loop continues from the existing count; with 0 cells it adds cell1 through cell12,
		// and with 12 it adds none.
		for (int id = cells.Count + 1; id <= 12; id++)
		{
			GameObject cell = Engine.Placeholder("cell" + id, card.QuestCardGrid.transform);
			cell.AddComponent<pQuestCellReferences>();
			cell.AddComponent<eQuestCellClick>().cellId = id;
			cells.Add(cell);
		}
		Add<eQuestSceneLoad>("QuestSceneLoad");
	}
}
