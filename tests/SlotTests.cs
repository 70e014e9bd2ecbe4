/*
 * These tests open the slot machine from the table menu and read its labels from output split at
 * each command prompt. They follow gold-bar and buck stakes spin by spin, checking balances and
 * winnings against a pay table. They also check that closing returns to the jungle scene and that
 * stakes above the balance leave the balances untouched.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class SlotTests
{
	const string Refs = "SlotMachineReferences/";

	[Fact]
	public void SlotOpensFromTheTableSpinsAndClosesBackToTheTable()
	{
		using (Player player = new Player())
		{
			string output = player.Play("click eMenuClick", "click eSlotMachineClick", "click eSlotSpinClick", "back", "wait 2", "back");
			Assert.Contains(Refs + "lblGoldBars: 30", output);
			Assert.Contains(Refs + "lblGoldBars: 29", output);
			// Splitting on "> " leaves the pre-command text in steps[0], so steps[4] is the first
			// back and steps[6] the second. Only the second back shows the jungle scene, with 29
			// gold bars.
			string[] steps = output.Split("> ");
			Assert.DoesNotContain("scene: SceneJungle", steps[4]);
			Assert.Contains("scene: SceneJungle", steps[6]);
			Assert.Contains("MenuRefs/goldbars: 29", steps[6]);
		}
	}

	[Fact]
	public void EachSpinTakesItsStakeAndAWinPaysCoinsByThePayTableTimesTheStake()
	{
		// These are the multiples of the stake that a win may pay.
		int[] pays = { 10, 20, 50, 100 };
		List<string> commands = new List<string> { "click eMenuClick", "click eSlotMachineClick" };
		// The test makes twelve gold-bar spins, then one buck spin, and each spin is followed by a
		// two-second wait so it can finish.
		for (int i = 0; i < 12; i++) commands.AddRange(new[] { "click eSlotSpinClick", "wait 2" });
		commands.AddRange(new[] { "click eBetBucks", "click eSlotSpinClick", "wait 2" });
		using (Player player = new Player())
		{
			// Skip(1) drops the text before the first spin, so spins[i] holds spin i's output up
			// to the next spin press.
			string[] spins = player.Play(commands.ToArray()).Split("> click eSlotSpinClick").Skip(1).ToArray();
			// The coin count starts from a new player's 100 and grows by each win.
			int coins = 100, wins = 0;
			for (int i = 0; i < spins.Length; i++)
			{
				bool bucks = i == 12;
				// Gold bars start at 30 and each spin stakes 1, so spin i shows 29 - i. The
				// thirteenth spin (i = 12) stakes a buck instead, leaving 9.
				Assert.Contains(bucks ? Refs + "lblBucks: 9" : Refs + "lblGoldBars: " + (29 - i), spins[i]);
				Match win = Regex.Match(spins[i], "winningLabel: (\\d+)");
				if (!win.Success) continue;
				int paid = int.Parse(win.Groups[1].Value);
				// A buck is worth 10 gold bars, so a buck win is divided by 10 before the lookup:
				// a win of 500 gives 50, which is in the pay table.
				Assert.Contains(paid / (bucks ? 10 : 1), pays);
				coins += paid;
				wins++;
				Assert.Contains(Refs + "lblCoins: " + coins, spins[i]);
			}
			// At least one of the 13 spins must win, so the payout checks run at least once.
			Assert.True(wins > 0);
		}
	}

	[Fact]
	public void AStakeOverTheBalanceStartsNoSpin()
	{
		using (Player player = new Player())
		{
			string output = player.Play("click eMenuClick", "click eSlotMachineClick", "click eBetBucks", "click eBet", "click eBet", "click eBet", "click eBet", "click eBet",
				"click eSlotSpinClick", "click eMoreGoldBarsDialogClose", "click eBetBucks", "click eBetBucks", "click eBetBucks", "click eBetBucks",
				"click eBetBucks", "click eSlotSpinClick", "click eMoreBucksDialogClose", "back");
			// The first press after a switch bets the first step: 1 buck (worth 10 gold bars), then 1 gold bar.
			Assert.Contains(Refs + "lblBetFactorCountMachine: x10\n", Player.After(output, 3));
			Assert.Contains(Refs + "lblBetFactorCountMachine: x1\n", Player.After(output, 4));
			// Five eBet presses raise the gold-bar stake to 50, shown as x500. That is more than
			// the 30 gold bars held, and five eBetBucks presses likewise exceed the 10 bucks.
			Assert.Contains(Refs + "lblBetAmount: 50", output);
			Assert.Contains(Refs + "lblBetFactorCountMachine: x500", output);
			// The last segment is the final back, which returns to the table with 30 gold bars and
			// 10 bucks, so neither rejected spin took anything.
			Assert.Contains("scene: SceneJungle", output.Split("> ").Last());
			Assert.Contains("MenuRefs/goldbars: 30", output);
			Assert.Contains("MenuRefs/bucks: 10", output);
		}
	}
}
