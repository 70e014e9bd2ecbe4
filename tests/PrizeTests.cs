/*
 * Checks the prize dropper, selling from the prize cabinet and the cost of changing the next
 * prize, reading table and cabinet lines after given commands.
 */
using System.Linq;
using Xunit;

public class PrizeTests
{
	const string Cabinet = "ePrizeCabinetSceneHelper/UIPrizeCabinetReferences/";

	[Fact]
	public void AFullPrizeBarDropsABoxWhosePrizeIsBankedIntoTheCabinet()
	{
		using (Player player = new Player())
		{
			// Five taps fill the prize bar. Command 5 shows it emptied with a box on the table, 7
			// shows the prize after the box lands, and 12 shows the cabinet.
			string screen = player.Play(Enumerable.Repeat("tap -3 -2", 5)
				.Concat(new[] { "land prizeBox", "wait 2", "collect prize", "click eMenuClick", "click eLabCloseClick", "click eMenuClick", "click ePrizeCabinetClick" }).ToArray());
			Assert.Contains("prizeDropperFill: 0%", Player.After(screen, 5));
			Assert.Contains("table: 1 prizeBox, ", Player.After(screen, 5));
			Assert.Contains("table: 1 prize, ", Player.After(screen, 7));
			Assert.Contains(Cabinet + "slot1/countRed: x 2", Player.After(screen, 12));
		}
	}

	[Fact]
	public void SellingAPrizePaysItsValueUntilNoneIsLeft()
	{
		using (Player player = new Player())
		{
			string output = player.Play("click eMenuClick", "click ePrizeCabinetClick", "click ePrizeSellOk", "click ePrizeSellClick prizeId=1 colorId=2", "click ePrizeSellOk", "wait 1",
				"click ePrizeSellClick prizeId=1 colorId=2", "click eCloseClicked");
			Assert.Contains(Cabinet + "slot1/countRed: x 0", output);
			// One sale takes the coins from 100 to 110.
			Assert.Contains(Cabinet + "coinsLabel: 110", output);
			// At command 3 no sell dialog is open yet, so there is nothing to confirm.
			Assert.Contains("no ePrizeSellOk to click", Player.After(output, 3));
			Assert.Contains("no ePrizeSellClick to click", output);
			Assert.Contains("screen: mainMenu", output);
		}
	}

	[Fact]
	public void ChangingTheNextPrizeCostsBucks()
	{
		using (Player player = new Player())
		{
			string output = player.Play("click eChangePrize", "click eHudDialogOk", "click eMenuClick", "click ePrizeCabinetClick");
			Assert.Contains("dialog: changeUpcomingPrize", output);
			Assert.Contains(Cabinet + "bucksLabel: 7", output);
		}
	}
}
