/*
 * Checks that the option switches are saved as "false" and that help and feedback open their URLs,
 * reading the screen after given commands.
 */
using Xunit;

public class OptionsTests
{
	[Fact]
	public void SwitchesAreSavedAndHelpAndFeedbackOpenTheirLinks()
	{
		using (Player player = new Player())
		{
			string screen = player.Play("click eMenuClick", "click eOptionsClick", "click eSoundOff", "click eMusicOff", "click eNotificationsOff",
				"click eVibration", "click eHelpTapped", "click eFeedback", "click eStatsTapped");
			Assert.Contains("screen: options\n", Player.After(screen, 2));
			Assert.Contains("open URL: http://help.example/\n", Player.After(screen, 7));
			Assert.Contains("open URL: mailto:support%40studio.example?", Player.After(screen, 8));
			// The mail body is URL-encoded: %0D%0A is a line break, %7C a bar and %20 a space,
			// around the version and the platform.
			Assert.Contains("%0D%0A1.4.0%20%7C%20", Player.After(screen, 8));
			Assert.Contains("%7C%20Google%20%7C%20", Player.After(screen, 8));
			Assert.Contains("UIOptionReferences/dialogGroup/level: 1\n", Player.After(screen, 9));
			Assert.Contains("UIOptionReferences/dialogGroup/currentCoins: 100\n", Player.After(screen, 9));
			foreach (string key in new[] { "MPK_AFX_SOUND_ON", "MPK_MUSIC_SOUND_ON", "MPK_NOTIFICATIONS_ON", "MPK_VIBRATION_ON" })
				Assert.Equal("false", player.Saved("strings", key));
		}
	}
}
