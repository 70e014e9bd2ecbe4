/*
 * These tests spin the prize wheel from the table menu. They check the token count, the
 * out-of-tokens dialog, the video reward and the saved tutorial bits. They also check that every
 * reward named in the win dialog is added to the matching saved count, with table prizes summed
 * from the saved prize JSON.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

public class WheelTests
{
	[Fact]
	public void NewPlayerSpinsTheWheelToAWinThenNeedsATokenForTheNextSpin()
	{
		using (Player player = new Player())
		{
			// The first spin uses the new player's only token (1 to 0). Back during the spin
			// changes no scene, and the wait shows the won item. The next press opens the
			// out-of-tokens dialog, the video gives one token, and closing returns to the main
			// menu.
			string screen = player.Play("click eMenuClick", "click eSpinClick", "click eWheelSpinClick", "back", "wait 16", "click eWheelSpinClick", "wait 16",
				"click eWatchVideoClick placement=SpinUI rewardType=SpinTokens", "click eCloseClicked");
			Assert.Contains("lblSpinTokens: 1\n", Player.After(screen, 2));
			Assert.Contains("lblSpinTokens: 0\n", Player.After(screen, 3));
			Assert.DoesNotContain("scene:", Player.After(screen, 4));
			Assert.Matches(@"dlg_lbl_item_title: \d+ \w+", Player.After(screen, 5));
			Assert.Contains("dlg_caption_tokens: OUT OF SPIN TOKENS\n", Player.After(screen, 6));
			Assert.DoesNotContain("dlg_lbl_item_title: ", Player.After(screen, 7));
			Assert.Contains("lblSpinTokens: 1\n", Player.After(screen, 8));
			Assert.Contains("screen: mainMenu\n", Player.After(screen, 9));
			// The tutorial's steps of opening the wheel (10) and of spinning it (11) are done.
			Assert.Equal(3 << 10, int.Parse(player.Saved("ints", "MPK_TUTORIAL_INFO")) & 3 << 10);
		}
	}

	[Fact]
	public void EveryRewardTypeIsCredited()
	{
		using (Player player = new Player())
		{
			JsonObject before = null, after = null;
			// An empty session runs before the save is edited.
			player.Play();
			// Eighteen tokens allow the eighteen spins. The before value is a deep copy, so later
			// edits to the save do not alter it.
			player.EditSave(prefs => { prefs["ints"]["MPK_SPIN_TOKEN_COUNT"] = 18; before = prefs.DeepClone().AsObject(); });
			string screen = player.Play(new[] { "click eMenuClick", "click eSpinClick" }.Concat(Enumerable.Repeat(new[] { "click eWheelSpinClick", "wait 16" }, 18)
				.SelectMany(c => c)).ToArray());
			player.EditSave(prefs => after = prefs);

			// Amounts are summed per reward name: a win of "50 Coins" and a win of "25 Coins" give
			// Coins 75.
			Dictionary<string, int> won = Regex.Matches(screen, @"dlg_lbl_item_title: (\d+) (.+)").GroupBy(m => m.Groups[2].Value)
				.ToDictionary(g => g.Key, g => g.Sum(m => int.Parse(m.Groups[1].Value)));
			// Seven names must appear: the six mapped counts plus one table prize.
			Assert.Equal(7, won.Count);
			Dictionary<string, string> keys = new Dictionary<string, string> { ["Coins"] = "MPK_COINS_COUNT", ["Bucks"] = "MPK_DOLLARS_COUNT",
				["Gold Bars"] = "MPK_GOLD_BARS", ["Potions"] = "MPK_INSTANT_KARMA_COUNT", ["Diamonds"] = "MPK_DIAMONDS_COUNT",
				["Spin Tokens"] = "MPK_SPIN_TOKEN_COUNT" };
			foreach (KeyValuePair<string, string> k in keys)
				Assert.Equal(won[k.Key], (int)after["ints"][k.Value] - ((int?)before["ints"][k.Value] ?? 0) + (k.Value == "MPK_SPIN_TOKEN_COUNT" ? 18 : 0));
			// The one name not in the map is the prize, compared through the prize totals.
			string prize = won.Keys.Single(k => !keys.ContainsKey(k));
			Assert.Equal(won[prize], Prizes(after) - Prizes(before));
		}
	}

	/// <summary>
	/// Sums the yellow, blue and red counts over every entry of the saved jungle prize JSON.
	/// </summary>
	static int Prizes(JsonObject prefs)
	{
		return JsonNode.Parse((string)prefs["strings"]["MPK_JUNGLE_TABLE_PRIZES"]).AsObject()
			.Sum(p => (int)p.Value["yellowCount"] + (int)p.Value["blueCount"] + (int)p.Value["redCount"]);
	}
}
