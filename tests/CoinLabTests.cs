/*
 * Plays the coin lab through a Player with scripted commands and checks the printed screen and the
 * saved prefs. The tests cover research that finishes while the game is closed, instant upgrades
 * paid with bucks, refusals when the recipe or the bucks are short, and what upgraded Joker and
 * Prize chips drop. Each test opens its own Player in a using block, so it is disposed when the
 * test ends.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

public class CoinLabTests
{
	/// <summary>
	/// Path prefix of the lab's labels as they appear in the output.
	/// </summary>
	const string Lab = "eCoinLabSceneLoaded/UICoinLabReferences/";

	[Fact]
	public void AResearchStartedWithTheNewPlayersPrizesCompletesAfterItsTimeWithTheGameClosed()
	{
		using (Player player = new Player())
		{
			// After research starts on chip 1, the lab is reopened; a speed-up cost means the
			// research is running, and the absence of Level 2 means it is not yet done.
			string started = player.Play("click eMenuClick", "click eLabClick", "click eResearchBtnClicked index=1", "click eMenuClick", "click eLabClick");
			Assert.Contains(Lab + "chip1/unlockStates/lblSpeedUpCost: 2", started);
			Assert.DoesNotContain("Level 2", started);

			// Real time passes here between two runs, so chip 1 reaching level 2 in the later run
			// shows the research counted time while no run was going.
			Thread.Sleep(5000);
			string later = player.Play("wait 2", "click eMenuClick", "click eLabClick");
			Assert.Contains(Lab + "chip1/lblLevel: Level 2", later);
		}
	}

	[Fact]
	public void AnInstantUpgradeIsPaidWithBucks()
	{
		using (Player player = new Player())
		{
			string output = player.Play("click eMenuClick", "click eLabClick", "click eInstantUpgradeClicked index=2");
			Assert.Contains(Lab + "chip2/lblLevel: Level 2", output);
			Assert.Contains(Lab + "dollars: 7", output);
		}
	}

	[Fact]
	public void WithoutTheRecipeOrTheBucksNothingIsSpent()
	{
		using (Player player = new Player())
		{
			// Chip 2 gets three instant upgrades in a row; the asserts expect bucks to end at 2,
			// never to go negative, and chip 2 never to reach level 4, so at least the last
			// attempt must be refused.
			string output = player.Play("click eMenuClick", "click eLabClick", "click eResearchBtnClicked index=3", "click eDialogClosed",
				"click eInstantUpgradeClicked index=2", "click eInstantUpgradeClicked index=2", "click eInstantUpgradeClicked index=2",
				"click eKarmaUpgradesClicked", "click eInstantUpgradeClicked index=5");
			Assert.Contains(Lab + "needRecipeDialog: Collect the recipe's prizes first", output);
			Assert.DoesNotContain(Lab + "chip3/unlockStates/lblSpeedUpCost", output);
			Assert.Contains(Lab + "needBucksDialog: Not enough Party Bucks", output);
			Assert.Contains(Lab + "dollars: 2", output);
			Assert.DoesNotContain(Lab + "dollars: -", output);
			Assert.DoesNotContain("Level 4", output);
			// The fifth karma cell waits for quest card 71: it shows its quest button, not its upgrade's.
			Assert.Contains("no eInstantUpgradeClicked to click", Player.After(output, 9));
		}
	}

	[Fact]
	public void UpgradedJokerAndPrizeChipsDropMorePowerfulChipsAndRarerPrizes()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			player.EditSave(prefs =>
			{
				// The chip upgrades are stored as a JSON string inside the prefs, so they are
				// parsed, edited and written back as a string; the table items are set to an empty
				// list before the test puts its own coins on the table.
				JsonNode chips = JsonNode.Parse((string)prefs["strings"]["MPK_UPGRADES_CHIPS"]);
				chips["8"]["upgradelevel"] = 10;
				chips["10"]["upgradelevel"] = 10;
				prefs["strings"]["MPK_UPGRADES_CHIPS"] = chips.ToJsonString();
				prefs["strings"]["MPK_JUNGLE_TABLE_ITEMS"] = "[]";
			});
			player.PutOnTable(Enumerable.Repeat("Jester", 20).Concat(Enumerable.Repeat("Prize", 3)).ToArray());
			string screen = player.Play(Enumerable.Repeat("collect jokerCoin", 20).Concat(Enumerable.Repeat("collect prizeCoin", 3)).Append("wait 45")
				.Concat(Enumerable.Repeat("collect prize", 6)).ToArray());

			// Level 10: six chips a Joker, most of them Comet, Portal, Prize or Buck Chips.
			Dictionary<string, int> table = Regex.Matches(Player.After(screen, 24), @"(\d+) (\w+)Coin")
				.ToDictionary(m => m.Groups[2].Value, m => int.Parse(m.Groups[1].Value));
			// 20 Jokers at six chips each give 120 chips in all.
			Assert.Equal(120, table.Values.Sum());
			// Most of the 120 chips, at least 75, must be of these four kinds.
			Assert.InRange(new[] { "comet", "portal", "prize", "premium" }.Sum(c => table.GetValueOrDefault(c)), 75, 120);
			// Quality 10: each of the six prizes is the rarest (highest id) of ten draws; the new player held ids 1, 3 and 6.
			int ids = JsonNode.Parse(player.Saved("strings", "MPK_JUNGLE_TABLE_PRIZES")).AsObject()
				.Sum(p => int.Parse(p.Key) * ((int)p.Value["yellowCount"] + (int)p.Value["blueCount"] + (int)p.Value["redCount"])) - 10;
			Assert.InRange(ids, 45, 60);
		}
	}
}
