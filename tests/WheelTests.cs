using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

public class WheelTests
{
	[Fact]
	public void NewPlayerSpinsTheWheelToAWinAndCannotSpinWithoutAToken()
	{
		using (Player player = new Player())
		{
			string[] step = player.Play("click eSpinClick", "click eWheelSpinClick", "back", "wait 20", "click eWheelSpinClick", "wait 20",
				"click eCloseClicked").Split("\n> ");
			Assert.Contains("lblSpinTokens: 1", step[1]);
			Assert.Contains("lblSpinTokens: 0", step[2]);
			Assert.DoesNotContain("scene:", step[3]);
			Assert.Matches(@"dlg_lbl_item_title: \d+ \w+", step[4]);
			Assert.Contains("dlg_caption_tokens: OUT OF SPIN TOKENS", step[5]);
			Assert.DoesNotContain("dlg_lbl_item_title: ", step[6]);
			Assert.Contains("screen: mainMenu", step[7]);
		}
	}

	[Fact]
	public void EveryRewardTypeIsCredited()
	{
		using (Player player = new Player())
		{
			player.Play();
			string file = Path.Combine(player.DataFolder, "PlayerPrefs.json");
			JsonNode before = JsonNode.Parse(File.ReadAllText(file));
			before["MPK_SPIN_TOKEN_COUNT"] = 60;
			File.WriteAllText(file, before.ToJsonString());
			List<string> commands = new List<string> { "click eSpinClick" };
			for (int i = 0; i < 60; i++) commands.AddRange(new[] { "click eWheelSpinClick", "wait 20" });
			string output = player.Play(commands.ToArray());
			JsonNode after = JsonNode.Parse(File.ReadAllText(file));

			Dictionary<string, int> won = Regex.Matches(output, @"dlg_lbl_item_title: (\d+) (.+)").GroupBy(m => m.Groups[2].Value)
				.ToDictionary(g => g.Key, g => g.Sum(m => int.Parse(m.Groups[1].Value)));
			Assert.Equal(7, won.Count);
			Dictionary<string, string> keys = new Dictionary<string, string> { ["Coins"] = "MPK_COINS_COUNT", ["Bucks"] = "MPK_DOLLARS_COUNT",
				["Gold Bars"] = "MPK_GOLD_BARS", ["Potions"] = "MPK_INSTANT_KARMA_COUNT", ["Diamonds"] = "MPK_DIAMONDS_COUNT" };
			foreach (KeyValuePair<string, string> k in keys)
				Assert.Equal(won[k.Key], (int)after[k.Value] - ((int?)before[k.Value] ?? 0));
			Assert.Equal(won["Spin Tokens"], (int)after["MPK_SPIN_TOKEN_COUNT"]);
			string prize = won.Keys.Single(k => !keys.ContainsKey(k) && k != "Spin Tokens");
			Assert.Equal(won[prize], Prizes(after) - Prizes(before));
		}
	}

	static int Prizes(JsonNode prefs)
	{
		return JsonNode.Parse((string)prefs["MPK_JUNGLE_TABLE_PRIZES"]).AsObject()
			.Sum(p => (int)p.Value["yellowCount"] + (int)p.Value["blueCount"] + (int)p.Value["redCount"]);
	}
}
