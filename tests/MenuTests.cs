/*
 * Checks the menu's stats, the tutorial flags and the rate-us dialog by reading the screen and the
 * saved prefs. MPK_TUTORIAL_INFO is read as a bit set in which step s is bit 1 << s, using the
 * local TutorialStep numbers.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuShowsThePlayersStatsAndCloses()
	{
		using (Player player = new Player())
		{
			string screen = player.Play("click eMenuClick", "click eMenuCloseClick");
			Assert.Contains("MenuRefs/level: 1\n", Player.After(screen, 1));
			Assert.Contains("MenuRefs/coins: 100\n", Player.After(screen, 1));
			Assert.Contains("MenuRefs/goldbars: 30\n", Player.After(screen, 1));
			// The quest line ends with progress 1 of 70 in brackets.
			Assert.Matches("MenuRefs/currentQuestName: .*\\[ 1/70 \\]\n", Player.After(screen, 1));
			Assert.Contains("MenuRefs/upgradeProgress: 0 % COMPLETED\n", Player.After(screen, 1));
			Assert.Contains("MenuRefs/level: (gone)\n", Player.After(screen, 2));
			// No tutorial arrow pointed at the menu, so its HUD-spin step is not done.
			Assert.Equal(0, int.Parse(player.Saved("ints", "MPK_TUTORIAL_INFO")) & 1 << (int)TutorialStep.HUDSpinTheWheel);
		}
	}

	[Fact]
	public void TutorialLeadsFromTheFirstPrizeThroughTheMenuToTheFirstResearch()
	{
		using (Player player = new Player())
		{
			string screen = player.Play("tap -3 -2", "tap -3 -2", "tap -3 -2", "tap -3 -2", "tap -3 -2", "land prizeBox", "wait 2",
				"collect prize", "click eMenuClick", "click eResearchBtnClicked index=1");
			Assert.Contains("screen: coinLab\n", Player.After(screen, 9));
			Assert.Contains("screen: mainMenu\n", Player.After(screen, 10));
			Assert.Contains("uiLabNotification/title: BONUS CHIP\n", Player.After(screen, 10));
			int steps = int.Parse(player.Saved("ints", "MPK_TUTORIAL_INFO"));
			// Masking with 0b1110 keeps bits 1 to 3. The expected 4 | 8 = 0b1100 means TapHere's
			// bit 1 is clear while the prize and upgrade bits are set.
			Assert.Equal(1 << (int)TutorialStep.PrizeCollected | 1 << (int)TutorialStep.UpgradeStarted, steps & 0b1110);
		}
	}

	/// <summary>
	/// Values after TapHere count on from 1, so PrizeCollected is 2 and UpgradeStarted is 3.
	/// HUDSpinTheWheel is set to 9.
	/// </summary>
	enum TutorialStep { TapHere = 1, PrizeCollected, UpgradeStarted, HUDSpinTheWheel = 9 }

	[Fact]
	public void RateUsAsksFromTheFifthSessionAndRemembersLaterAndYes()
	{
		using (Player player = new Player())
		{
			string[] karma = { "click eInstantKarmaClick karmaType=6", "wait 10" };
			// A karma launch plus ten seconds at the starting session count opens no rate dialog.
			Assert.DoesNotContain("rateUsDialog", player.Play(karma));

			player.EditSave(prefs => prefs["ints"]["MPK_SESSION_COUNT"] = 5);
			// From session count 5 the dialog opens, and Later keeps it away in the next run.
			Assert.Contains("dialog: rateUsDialog", player.Play(karma[0], karma[1], "click eRateUs.LaterClicked"));
			Assert.DoesNotContain("rateUsDialog", player.Play(karma));

			player.EditSave(prefs =>
			{
				prefs["ints"]["MPK_SESSION_COUNT"] = 10;
				prefs["ints"]["MPK_INSTANT_KARMA_COUNT"] = 2;
			});
			// At count 10 it opens again, and Yes opens the store page and keeps it away
			// afterwards.
			string yes = player.Play(karma[0], karma[1], "click eRateUs.YesClicked");
			Assert.Contains("dialog: rateUsDialog", yes);
			Assert.Contains("open URL: https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID", yes);
			Assert.DoesNotContain("rateUsDialog", player.Play(karma));
		}
	}
}
