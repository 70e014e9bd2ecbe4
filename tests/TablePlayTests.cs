/*
 * These tests play the coin table through a Player. A tap pays a coin to drop one, and collected
 * or fallen coins and chips are credited. Taps are rate-limited, coins regenerate over time, and
 * level-ups drop rewards. Several tests first run a session that quits, then put chips or edit the
 * save, so the next Play starts with them. Table reads the non-small-coin contents reported up to
 * a given command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class TablePlayTests
{
	/// <summary>
	/// Builds an array of one command repeated, for concatenating into a script.
	/// </summary>
	static string[] Repeat(string command, int times)
	{
		return Enumerable.Repeat(command, times).ToArray();
	}

	[Fact]
	public void TappedCoinIsPaidAndBankedCoinIsCredited()
	{
		using (Player player = new Player())
		{
			// The tap charges one coin (99). Collecting a small coin banks it back (100) and
			// scores 1.
			string screen = player.Play("tap -3 -2", "collect smallCoin");
			Assert.Contains("coinText: 99\n", Player.After(screen, 1));
			Assert.Contains("coinText: 100\nUIMainHudReferences/score: 1\n", Player.After(screen, 2));
		}
	}

	[Fact]
	public void LimiterAllowsFiveQuickTapsAndRefillsAfterItsWait()
	{
		using (Player player = new Player())
		{
			// Six taps in quick succession: the first five charge down to 95 and the sixth prints
			// no counter. After a three-second wait, the seventh tap (command 8) charges again, to
			// 94.
			string screen = player.Play(Repeat("tap -3 -2", 6).Concat(new[] { "wait 3", "tap -3 -2" }).ToArray());
			Assert.Contains("coinText: 95\n", Player.After(screen, 5));
			Assert.DoesNotContain("coinText", Player.After(screen, 6));
			Assert.Contains("coinText: 94\n", Player.After(screen, 8));
		}
	}

	[Fact]
	public void CoinsRegenerateOnlyUpToTheRegenMax()
	{
		using (Player player = new Player())
		{
			// Two taps leave 98. The first 30-second wait regenerates to 99 and the second to 100.
			// The third adds nothing, because regeneration stops at 100.
			string screen = player.Play("tap -3 -2", "tap -3 -2", "wait 30", "wait 30", "wait 31");
			Assert.Contains("coinText: 99\n", Player.After(screen, 3));
			Assert.Contains("coinText: 100\n", Player.After(screen, 4));
			Assert.DoesNotContain("coinText", Player.After(screen, 5));
		}
	}

	/// <summary>What lies on the table after the command of that number, by tag, small coins left out.</summary>
	static Dictionary<string, int> Table(string screen, int command)
	{
		// Piece 0 of the split is the text before any command, so taking command + 1 pieces keeps
		// everything up to that command's output. The last table line there is the latest state.
		// Last throws if no table line was printed by then.
		Match table = Regex.Matches(string.Join("\n> ", screen.Split("\n> ").Take(command + 1)), "(?m)^table: (.*)$").Last();
		// Each "count tag" pair becomes an entry, skipping small coins. A tag repeated in one line
		// would make ToDictionary throw.
		return Regex.Matches(table.Groups[1].Value, @"(\d+) (\w+)").Where(m => m.Groups[2].Value != "smallCoin")
			.ToDictionary(m => m.Groups[2].Value, m => int.Parse(m.Groups[1].Value));
	}

	[Fact]
	public void EnoughXpRaisesTheLevelAndEachLevelUpDialogsOkDropsItsOwnTwoRewards()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			player.PutOnTable("XP");
			// Level 2 at 25 XP; while its dialog is open the XP Chip and 25 coins reach level 3 (65 XP).
			string screen = player.Play(Repeat("collect smallCoin", 24).Concat(new[] { "wait 2", "collect xpCoin" })
				.Concat(Repeat("collect smallCoin", 25)).Concat(new[] { "wait 2", "click eHudDialogOk", "wait 1", "click eHudDialogOk", "wait 1" }).ToArray());
			Assert.Contains("score: 23\nUIMainHudReferences/xpFill: 96%", screen);
			Assert.Contains("levelText: 2\nUIMainHudReferences/score: 24", screen);
			Assert.Contains("dialog: levelUp\nUIHudDialogReferences/dlgLevelUpGroup/lblLevel: 2", Player.After(screen, 25));
			// Commands run 24 collects, wait (25), XP chip (26), 25 collects, wait (52), OK (53),
			// wait (54), OK (55), wait (56). At 52 no rewards are on the table yet.
			Assert.Empty(Table(screen, 52));
			Assert.Contains("lblLevel: 3", Player.After(screen, 53));
			// Closing the level 2 dialog shows level 3 and drops two rewards. Closing the level 3
			// dialog drops two more, four in all.
			Assert.Equal(2, Table(screen, 54).Values.Sum());
			Assert.Equal(4, Table(screen, 56).Values.Sum());
			// The rewards are of any kind: 25 coins, a spin token, a potion or a chip.
			Assert.Contains(Table(screen, 56).Keys, tag => tag != "coin25" && tag != "spinToken");
		}
	}

	[Fact]
	public void EachChipIsCreditedAsItsInfoSays()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			// Each chip is then collected once. From a new player's 30 gold bars and 10 bucks,
			// both rise by one, and the XP chip's +10 raises the level to 2.
			player.PutOnTable("Bonus", "Premium", "SpinToken", "potion", "XP");
			string screen = player.Play("collect bonusCoin", "collect premiumCoin", "collect spinToken", "collect potion", "collect xpCoin", "click eMenuClick");
			Assert.Contains("MenuRefs/goldbars: 31", screen);
			Assert.Contains("MenuRefs/bucks: 11", screen);
			Assert.Contains("MenuRefs/spinTokens: 2", screen);
			Assert.Contains("MenuRefs/potions: 4", screen);
			Assert.Contains("boXPCoinCounter: +10\nUIMainHudReferences/levelText: 2\n", Player.After(screen, 5));
		}
	}

	[Fact]
	public void WithoutCoinsATapOpensTheNeedCoinsDialogAndDropsNothing()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			// With the saved coin count set to 0, the tap opens the needCoins dialog and the
			// counter never goes below 0.
			player.EditSave(prefs => prefs["ints"]["MPK_COINS_COUNT"] = 0);
			string screen = player.Play("tap -3 -2");
			Assert.Contains("coinText: 0", screen);
			Assert.StartsWith("tap -3 -2\ndialog: needCoins", Player.After(screen, 1));
			Assert.DoesNotContain("coinText: -1", screen);
		}
	}

	[Fact]
	public void CoinsFallingOffTheSidesAreLostUnlessAPortalIsOpen()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			player.PutOnTable("Portal");
			// Collecting the portal coin opens the portal, so the first small coin falling off is
			// banked (101). After 11 seconds the second fall only removes a coin from the table,
			// with no counter line.
			string screen = player.Play("collect portalCoin", "fall smallCoin", "wait 11", "fall smallCoin");
			Assert.Contains("table: 1 portalCoin, 50 smallCoin\n", Player.After(screen, 0));
			Assert.Contains("table: 49 smallCoin\n", Player.After(screen, 2));
			Assert.Contains("coinText: 101\n", Player.After(screen, 2));
			Assert.Contains("table: 48 smallCoin\n", Player.After(screen, 4));
			Assert.DoesNotContain("coinText", Player.After(screen, 4));
		}
	}

	[Fact]
	public void AFullTableTurnsAllButFortySmallCoinsToZombiesAndTheOceanTableDrawsItsPrizes()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			// Putting 110 basic coins on the table overfills it. After two taps and waits, every
			// small coin beyond 40 has become a burnt coin.
			player.PutOnTable(Repeat("Basic", 110));
			Assert.Matches(@"table: \d+ burntCoin, 40 smallCoin", player.Play("tap -3 -2", "wait 5", "tap -3 -2", "wait 2"));

			// A saved ocean table draws the prize bar's next prize from the ocean pools.
			player.EditSave(prefs => prefs["ints"]["MPK_TABLE_ID"] = 0);
			Assert.Contains("prizeDropperFill: ", player.Play("show"));
		}
	}

	[Fact]
	public void AfterAScreenTripSpinTokensStillComeUpToTwoOnTheTable()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			player.PutOnTable("SpinToken");
			// Command 4 closes the menu after the prize cabinet trip, with one spin token on the
			// table. Seven tap-and-wait pairs follow, and after the last wait (command 18) there
			// are two.
			string screen = player.Play(new[] { "click eMenuClick", "click ePrizeCabinetClick", "back", "click eMenuCloseClick" }
				.Concat(Enumerable.Repeat(new[] { "tap -3 -2", "wait 20" }, 7).SelectMany(c => c)).ToArray());
			Assert.Equal(1, Table(screen, 4)["spinToken"]);
			Assert.Equal(2, Table(screen, 18)["spinToken"]);
		}
	}
}
