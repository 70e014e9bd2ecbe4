/*
 * These tests drive a Player through scripted commands and read its printed output. They check
 * that exiting through the back button's exit dialog saves the table for the next launch. They
 * also check that back steps out of a screen, then the menu, then opens the exit dialog, including
 * after the internet dialog has closed.
 */
using Xunit;

public class SaveAndBackTests
{
	[Fact]
	public void ExitFromTheBackButtonSavesTheTableAndTheNextLaunchPutsItBack()
	{
		using (Player player = new Player())
		{
			// The tap drops a coin, leaving 51 small coins and 99 on the counter. The first back
			// opens the exit dialog, and the second tap prints nothing more. OK on the dialog
			// exits, so the trailing show never appears in the output.
			string first = player.Play("tap -3 -2", "back", "tap -3 -2", "click eHudDialogOk", "show");
			Assert.Contains("table: 51 smallCoin\n", Player.After(first, 1));
			Assert.Contains("dialog: exitGame\n", Player.After(first, 2));
			// The open dialog takes the tap.
			Assert.Equal("tap -3 -2\n", Player.After(first, 3));
			Assert.DoesNotContain("> show", first);

			// A second Play on the same Player is a new launch that shows the saved table of 51
			// small coins and a coin counter of 99.
			string second = player.Play("show");
			Assert.Contains("table: 51 smallCoin\n", second);
			Assert.Contains("coinText: 99\n", second);
		}
	}

	[Fact]
	public void BackClosesTheScreenThenTheMenuThenAsksToExit()
	{
		using (Player player = new Player())
		{
			// Of the four back presses, the first returns from options to the main menu and the
			// second closes the menu, so its coin label is gone. The third opens the exit dialog
			// and the fourth closes it again.
			string screen = player.Play("click eMenuClick", "click eOptionsClick", "back", "back", "back", "back");
			Assert.Contains("screen: options\n", Player.After(screen, 2));
			Assert.Contains("screen: mainMenu\n", Player.After(screen, 3));
			Assert.Contains("MenuRefs/coins: (gone)\n", Player.After(screen, 4));
			Assert.Contains("dialog: exitGame\n", Player.After(screen, 5));
			Assert.Contains("dialog: none\n", Player.After(screen, 6));
		}
	}

	[Fact]
	public void AfterTheInternetDialogClosesBackAsksToExitAgain()
	{
		using (Player player = new Player("--offline"))
		{
			// The --offline launch makes the Facebook button open the internet-required dialog.
			// The fifth command checks that back opens the exit dialog once that dialog and the
			// menu are closed.
			string screen = player.Play("click eMenuClick", "click eFBConnect", "click eInternetAvailableDlg", "click eMenuCloseClick", "back");
			Assert.Contains("dialog: internetRequired\n", Player.After(screen, 2));
			Assert.Contains("dialog: none\n", Player.After(screen, 3));
			Assert.Contains("dialog: exitGame\n", Player.After(screen, 5));
		}
	}
}
