using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

public class QuestTests
{
	[Fact]
	public void NewPlayerBanks100CoinsAndCompletesTheFirstQuestCard()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			player.PutOnTable("coins_25", "coins_25");
			// The new table's 50 coins and two 25 coins bank 100 coins.
			List<string> play = Enumerable.Repeat("collect smallCoin", 24).Concat(new[] { "wait 2", "click eHudDialogOk", "collect coin25" }).ToList();
			play.AddRange(Enumerable.Repeat("collect smallCoin", 26).Concat(new[] { "wait 2", "click eHudDialogOk", "collect coin25" }));
			play.AddRange(new[] { "click eMenuClick", "click eProfileQuestClick", "click eQuestIslandClick", "click eQuestCellClick", "wait 2",
				"click eQuestCardCloseClick", "back" });
			string output = player.Play(play.ToArray());

			Assert.Contains("QuestCard(Clone)/powerpLbl: Bank 100 coins to begin", output);
			Assert.Contains("QuestCard(Clone)/QuestCardGrid/cell1/costLabel: (gone)", output);
			Assert.Matches(@"QuestCard\(Clone\)/rewardLbl: You Won :\s+50", output);
			Assert.Contains("quest_references/questPanel/Quest2/QuestNumber: 2", output);
			// The card's 50 coins reward is on the table's counter on return.
			Assert.Contains("UIMainHudReferences/coinText: 200\n", output);
			Assert.Contains("UIMainHudReferences/coinText: 250\n", Player.After(output, play.Count));
		}
	}

	[Fact]
	public void ACellIsRevealedOnlyWhenThePlayerHasWhatItAsksAndTheLastOneCompletesTheCard()
	{
		using (Player player = new Player())
		{
			// A new player has banked no coins: card 1 says how many are missing, closes, and reveals nothing.
			string first = player.Play("click eMenuClick", "click eProfileQuestClick", "click eQuestIslandClick", "click eQuestCellClick", "wait 1",
				"click eQuestDialogClose");
			Assert.Contains("quest_dialogs_references/CoinDialog/countCoins: 100", first);
			Assert.Contains("> wait 1\nscreen: quest\n", first);
			Assert.DoesNotContain("Quest2/QuestNumber", first);
			Assert.Contains("quest_dialogs_references/CoinDialog/countCoins: (gone)\n", Player.After(first, 6));

			// Card 3 asks for the red prize 1 that the first session gave: it is taken, the card pays
			// its potion and unlocks card 4.
			player.EditSave(save => save["ints"]["MPK_CURRENT_QUEST_CARD"] = 3);
			string third = player.Play("click eMenuClick", "click eProfileQuestClick", "click eQuestIslandClick QuestID=3", "click eQuestCellClick", "back", "back");
			Assert.Contains("quest_references/questPanel/Quest4/QuestNumber: 4", third);
			Assert.Contains("UIMainHudReferences/karmaPotionCount: 4", third);
			JsonNode prizes = JsonNode.Parse(player.Saved("strings", "MPK_JUNGLE_TABLE_PRIZES"));
			Assert.Equal(0, (int)prizes["1"]["redCount"]);

			// Card 4's first cell asks for 2 bucks: they are paid and the card waits for its prize cell.
			string fourth = player.Play("click eMenuClick", "click eProfileQuestClick", "click eQuestIslandClick QuestID=4", "click eQuestCellClick");
			Assert.Contains("QuestCard(Clone)/currentPartyBucks: 8", fourth);
			Assert.Contains("QuestCard(Clone)/QuestCardGrid/cell1/costLabel: (gone)", fourth);
			Assert.Contains("QuestCard(Clone)/QuestCardGrid/cell2/costLabel: 1", fourth);
			Assert.DoesNotContain("Quest5/QuestNumber", fourth);
			Assert.Equal("4", player.Saved("ints", "MPK_CURRENT_QUEST_CARD"));
		}
	}
}
