/*
 * Drives the game through repeated Player runs, editing its saved prefs between runs to fake time
 * away and the server's event dates, then checks the printed screen. Each test first plays "quit"
 * so a save file exists to edit. Away moves the saved last-played timestamp back, and ServerDates
 * writes the date windows into the saved prefs as one JSON string that the next Play reads at
 * launch. Player.After(screen, n) picks what was printed after command n, with 0 being the launch
 * screen.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

public class EventTests
{
	/// <summary>
	/// Shifts the local date by whole days and formats it as yyyy-MM-dd, so Day(-1) and Day(1)
	/// bracket today.
	/// </summary>
	static string Day(int fromToday) { return DateTime.Today.AddDays(fromToday).ToString("yyyy-MM-dd"); }

	/// <summary>Between two plays: the player was last here that many seconds earlier.</summary>
	static void Away(Player player, int seconds)
	{
		// Subtracting makes the stored int timestamp older, so the next launch sees that many
		// seconds of absence. It needs a save file left by an earlier Play.
		player.EditSave(prefs => prefs["ints"]["MPK_LAST_TIME_PLAYED_TIME_STAMP"] = (int)prefs["ints"]["MPK_LAST_TIME_PLAYED_TIME_STAMP"] - seconds);
	}

	/// <summary>Between two plays: the event windows as the server's dates.</summary>
	static void ServerDates(Player player, JsonObject dates)
	{
		// Replaces the whole stored string, so any key missing from dates is dropped from the
		// saved value.
		player.EditSave(prefs => prefs["strings"]["MPK_EVENTS_SERVER_KEYS"] = dates.ToJsonString());
	}

	[Fact]
	public void DuringAnEventTheReturningPlayerGetsTheEventPrizeAndBankingItOpensItsRewardDialog()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			Away(player, 86400);
			ServerDates(player, new JsonObject { ["NewYearEventStartDate"] = Day(-1), ["NewYearEventEndDate"] = Day(1) });
			// Command indexes used below: 1 is the welcome OK, 2 spawns the reward, 3 collects it,
			// and 4 to 6 step through the bank dialog.
			string screen = player.Play("click eHudDialogOk", "click eSpawnEventReward", "collect EventPrefab",
				"click cEventRewardBankDlg.InitializeDlg", "click cEventRewardBankDlg.CoinsClicked", "click cEventRewardBankDlg.OkClicked");
			Assert.Contains("eventWelcomeDlg/spinTokenCount: X1\n", Player.After(screen, 0));
			Assert.Contains("freeCupidBtn/TimerLabel", Player.After(screen, 1));
			Assert.Contains("dialog: eventBreakEggsRewardsCollect\n", Player.After(screen, 3));
			// Either of two coin totals is accepted after the coins click.
			Assert.Matches("coinText: 1(25|50)\n", Player.After(screen, 5));
			Assert.Contains("dialog: none\n", Player.After(screen, 6));
		}
	}

	[Fact]
	public void AnEventRunsFromItsFirstDayToItsLastDay()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			JsonObject ended = new JsonObject();
			// Gives every event a window that ended yesterday. The Valentine end key is written as
			// Valantine here.
			foreach (string e in new[] { "NewYear", "Valentine", "StPatrick", "Easter", "CincoDeMayo", "Dday", "Independence", "CampingDay", "Science", "Halloween", "ThanksGiving", "Christmas" })
			{
				ended[e + "EventStartDate"] = Day(-3);
				ended[(e == "Valentine" ? "Valantine" : e) + "EventEndDate"] = Day(-1);
			}
			ServerDates(player, ended);
			player.EditSave(prefs => prefs["strings"]["MPK_SHOULD_SHOW_EVENT_BTN"] = "true");
			// With every window past, the event button flag is set, yet no reward spawner appears.
			string over = player.Play("click eSpawnEventReward");
			Assert.DoesNotContain("freeCupidBtn/TimerLabel", over);
			Assert.Contains("no eSpawnEventReward to click", over);

			// A window that starts and ends today still counts as running, so the last day is
			// inclusive.
			ended["NewYearEventStartDate"] = Day(0);
			ended["NewYearEventEndDate"] = Day(0);
			ServerDates(player, ended);
			Assert.Contains("freeCupidBtn/TimerLabel", player.Play("show"));
		}
	}

	[Fact]
	public void ASaleWithoutItsEventCountsDownToItsOwnLastDay()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			// The event ended yesterday, but its sale runs from today to tomorrow, so the timer
			// counts to the sale's end and shows 1d.
			ServerDates(player, new JsonObject { ["ChristmasEventStartDate"] = Day(-3), ["ChristmasEventEndDate"] = Day(-1),
				["ChristmasEventSaleStartDate"] = Day(0), ["ChristmasEventSaleEndDate"] = Day(1) });
			Assert.Contains("specialOfferBtn/TimerLabel:  1d:", player.Play("wait 1"));
		}
	}

	[Fact]
	public void AReturningPlayerGetsTheWelcomeBackDialogAndItsSpinTokens()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			Away(player, 86400);
			player.EditSave(prefs => prefs["ints"]["MPK_COINS_COUNT"] = 50);
			// The welcome dialog is already on the launch screen (index 0), and the token is
			// granted after the OK.
			string screen = player.Play("click eHudDialogOk");
			Assert.Contains("dialog: welcomeBack\n", Player.After(screen, 0));
			Assert.Contains("welcomeDialogGroup/earnedCoins: 50\n", Player.After(screen, 0));
			Assert.Contains("welcomeDialogGroup/spinCountLbl: 1\n", Player.After(screen, 0));
			Assert.Contains("1 spinToken", Player.After(screen, 1));
		}
	}

	[Fact]
	public void WelcomeBackCoinsComeAtTheOfflineRateAndTokensCountTheDaysPlayedInARow()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			// Two minutes a coin: ten minutes away earn five.
			Away(player, 600);
			player.EditSave(prefs => prefs["ints"]["MPK_COINS_COUNT"] = 50);
			Assert.Contains("welcomeDialogGroup/earnedCoins: 5\n", player.Play("show"));

			Away(player, 86400);
			// A day away with the stored count at 2 shows 3 spin tokens, one more than the count.
			player.EditSave(prefs => prefs["ints"]["MPK_CONSECTIVE_PLAY_DAYS"] = 2);
			Assert.Contains("welcomeDialogGroup/spinCountLbl: 3\n", player.Play("show"));
		}
	}

	[Fact]
	public void DuringAnEventPlayOnTheTableBringsTheEventButton()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			ServerDates(player, new JsonObject { ["NewYearEventStartDate"] = Day(-1), ["NewYearEventEndDate"] = Day(1) });
			// Thirty taps, each followed by five seconds, make 60 commands. The button is absent
			// at launch and must appear somewhere during the run.
			string screen = player.Play(Enumerable.Repeat(new[] { "tap -3 -2", "wait 5" }, 30).SelectMany(c => c).ToArray());
			Assert.DoesNotContain("freeCupidBtn", Player.After(screen, 0));
			Assert.Contains("freeCupidBtn/TimerLabel", screen);
		}
	}
}
