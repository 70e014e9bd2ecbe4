/*
 * Seeds a saved coin score of 249 and a login-prompt time, then banks one coin to reach 250 and
 * checks what the game reports to Google Play Games.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

public class LeaderboardTests
{
	/// <summary>A saved player with a coin score of 249 whose login prompt was last shown hours ago.</summary>
	static void Seed(Player player, double hours)
	{
		player.EditSave(prefs =>
		{
			prefs["ints"]["MPK_COIN_SCORE"] = 249;
			// Unix seconds minus hours, stored as a float. A 13-hour gap is past 12 hours and a
			// 1-hour gap is not.
			prefs["floats"]["MPK_LOGIN_DIALOG_SHOWN_TIME"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - hours * 3600;
		});
	}

	[Fact]
	public void ABankedCoinScoreUnlocksTheAchievementOnceAndTheScoreIsReported()
	{
		using (Player player = new Player())
		{
			player.Play("show");
			Seed(player, 1);
			// A player id is what lets the achievement and score be sent. The second test sets
			// none, so nothing is sent there.
			player.Settings["GAME_PLAYER_ID"] = "42";
			string played = player.Play("click eMenuClick", "click eHallOfFamePick clickType=Achievements", "tap -3 -2", "collect smallCoin", "wait 61");
			Assert.Contains("Google Play Games: achievements", played);
			Assert.Contains("achievement YOUR_GOOGLE_ACHIEVEMENT_ID_01: 100", played);
			Assert.Contains("score 250 on GOOGLE_LEADERBOARD_ID", played);

			string again = player.Play("click eMenuClick", "click eHallOfFamePick clickType=Leaderboards", "tap -3 -2", "collect smallCoin", "wait 61");
			Assert.Contains("Google Play Games: leaderboard", again);
			Assert.DoesNotContain("achievement YOUR_GOOGLE", again);
		}
	}

	[Fact]
	public void TheLoginPromptOpensForAnUnsentAchievementAtMostEvery12Hours()
	{
		using (Player player = new Player())
		{
			player.Play("show");
			Seed(player, 1);
			Assert.DoesNotContain("hallofFameLogin", player.Play("tap -3 -2", "collect smallCoin"));

			Seed(player, 13);
			string played = player.Play("tap -3 -2", "collect smallCoin", "click eHudDialogCancel", "tap -3 -2", "collect smallCoin", "wait 61");
			// Cancelling the prompt keeps it from reopening on the next coin in the same run, and
			// no achievement is sent.
			Assert.Single(Regex.Matches(played, "dialog: hallofFameLogin"));
			Assert.DoesNotContain("achievement YOUR_GOOGLE", played);
		}
	}
}
