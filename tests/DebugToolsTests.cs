/*
 * Checks the debug tools through Player runs. The player editor is reachable only when the game is
 * started with --debug; there it changes coins, level, bonus and diamonds, and the menu shows the
 * new values. A broken save raises an exception that opens a crash dialog, and submitting it opens
 * a mail holding the stack.
 */
using Xunit;

public class DebugToolsTests
{
	[Fact]
	public void PlayerEditorChangesThePlayerAndShowsIt()
	{
		// Without --debug there is no editor button to click.
		using (Player player = new Player())
			Assert.Contains("no eEditorClick to click", player.Play("click eEditorClick"));
		using (Player player = new Player("--debug"))
		{
			string screen = player.Play("click StartScene.LiveClicked", "click eMenuClick", "click eEditorClick", "click ePlusCoin100", "click ePlusLevel1",
				"click ePlusBonus", "click ePlusDiamonds", "click eCloseClicked", "click eMenuClick", "click eSpawnerClick", "click eTempPrizeSpawn");
			// The first command after the pick reaches the table that the pick's two loads started.
			Assert.Contains("MenuRefs/goldbars: 30\n", Player.After(screen, 2));
			Assert.Contains("screen: playerEditor\n", Player.After(screen, 3));
			Assert.Contains("UIPlayerEditorReferences/coins: 100\n", Player.After(screen, 3));
			// Each ePlusCoin100 adds 100: the editor opened showing 100 coins, and one click makes
			// it 200.
			Assert.Contains("UIPlayerEditorReferences/coins: 200\n", Player.After(screen, 4));
			Assert.Contains("UIPlayerEditorReferences/level: 2\n", Player.After(screen, 5));
			Assert.Contains("UIPlayerEditorReferences/bonus: 35\n", Player.After(screen, 6));
			Assert.Contains("UIPlayerEditorReferences/DiamondLabel: 3\n", Player.After(screen, 7));
			Assert.Contains("coinText: 200\n", Player.After(screen, 8));
			// After the editor closes, the menu's goldbars go from 30 to 35, the value the editor
			// showed as bonus.
			Assert.Contains("MenuRefs/goldbars: 35\n", Player.After(screen, 9));
			Assert.Contains("MenuRefs/diamonds: 3\n", Player.After(screen, 9));
			// The spawner is a table with a button that drops the next prize on it.
			Assert.Contains("table: 1 prizeBox, ", Player.After(screen, 11));
		}
	}

	[Fact]
	public void AnExceptionOpensTheCrashDialogWhichMailsTheStackOrGoesOn()
	{
		using (Player player = new Player())
		{
			player.Play("tap -3 -2");
			player.AllowExceptions = true;
			// A truncated JSON string is written where the next prizes are saved, so reading them
			// throws; exceptions are allowed first because this run is expected to raise one.
			player.EditSave(prefs => prefs["strings"]["MPK_NEXT_PRIZES"] = "{broken");
			string screen = player.Play("wait 31", "click eSubmitCrash", "wait 31");
			Assert.Contains("crashLabel: JsonReaderException: Unexpected end", Player.After(screen, 0));
			// regenText is expected to be missing while the crash dialog shows and to be back once
			// the dialog has gone.
			Assert.DoesNotContain("regenText", Player.After(screen, 1));
			Assert.Contains("open URL: mailto:support%40studio.example?subject=Coin%20Party%20Support&body=%0DJsonReaderException", Player.After(screen, 2));
			// The mailed stack names the NextPrizes getter of cMasterPrefs, where the broken save
			// is read.
			Assert.Contains("cMasterPrefs.get_NextPrizes", Player.After(screen, 2));
			Assert.Contains("crashLabel: (gone)", Player.After(screen, 2));
			Assert.Contains("regenText", Player.After(screen, 3));
		}
	}
}
