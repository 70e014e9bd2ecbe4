/*
 * Checks the local notifications the game prints on pause and resume: number 1 for full coins, and
 * number 2 for a running research.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

public class NotificationTests
{
	[Fact]
	public void PausingSchedulesTheCoinsFullNotificationAndResumingCancelsIt()
	{
		using (Player player = new Player())
		{
			DateTime start = DateTime.Now;
			string played = player.Play("tap -3 -2", "tap -3 -2", "pause", "resume");
			Match scheduled = Regex.Match(played, "> pause\nnotification 1 at (.*): Your coins are full again");
			Assert.True(scheduled.Success, played);
			// two coins short, at 120 seconds a coin while away
			DateTime full = DateTime.ParseExact(scheduled.Groups[1].Value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			// The printed time has whole seconds, so the range starts one second early at 239 and
			// ends 240 s after the run.
			Assert.InRange(full, start.AddSeconds(239), DateTime.Now.AddSeconds(240));
			Assert.Contains("> resume\nnotifications cancelled: 1", played);
		}
	}

	[Fact]
	public void NothingIsScheduledWithFullCoinsOrWithNotificationsSwitchedOff()
	{
		using (Player player = new Player())
		{
			Assert.DoesNotContain("notification 1", player.Play("pause", "resume"));
			// One tap makes the coins short, but the switched-off option stops the schedule.
			Assert.DoesNotContain("notification 1", player.Play("tap -3 -2", "click eMenuClick", "click eOptionsClick", "click eNotificationsOff", "click eOptionsClose", "pause"));
		}
	}

	[Fact]
	public void ARunningResearchIsAnnouncedAndOneFinishedByASpeedUpIsNot()
	{
		using (Player player = new Player())
		{
			string played = player.Play("click eMenuClick", "click eLabClick", "click eResearchBtnClicked index=1", "click eMenuClick", "click eLabClick",
				"wait 1", "pause", "resume", "click eSpeedUpBtnClicked index=1", "pause");
			// Command 7 is the first pause, and 10 is the pause after the speed-up.
			Assert.Contains("notification 2 at", Player.After(played, 7));
			Assert.DoesNotContain("notification 2", Player.After(played, 10));
		}
	}
}
