using System.Threading;
using Xunit;

public class CoinLabTests
{
	const string Lab = "eCoinLabSceneLoaded/UICoinLabReferences/";

	[Fact]
	public void AResearchStartedWithTheNewPlayersPrizesCompletesAfterItsTimeWithTheGameClosed()
	{
		using (Player player = new Player())
		{
			string started = player.Play("click eMenuClick", "click eLabClick", "click eResearchBtnClicked index=1", "click eMenuClick", "click eLabClick");
			Assert.Contains(Lab + "chip1/unlockStates/lblSpeedUpCost: 2", started);
			Assert.DoesNotContain("Level 2", started);

			Thread.Sleep(5000);
			string later = player.Play("wait 2", "click eMenuClick", "click eLabClick");
			Assert.Contains(Lab + "chip1/lblLevel: Level 2", later);
		}
	}

	[Fact]
	public void AnInstantUpgradeIsPaidWithBucks()
	{
		using (Player player = new Player())
		{
			string output = player.Play("click eMenuClick", "click eLabClick", "click eInstantUpgradeClicked index=2");
			Assert.Contains(Lab + "chip2/lblLevel: Level 2", output);
			Assert.Contains(Lab + "dollars: 7", output);
		}
	}

	[Fact]
	public void WithoutTheRecipeOrTheBucksNothingIsSpent()
	{
		using (Player player = new Player())
		{
			string output = player.Play("click eMenuClick", "click eLabClick", "click eResearchBtnClicked index=3", "click eDialogClosed",
				"click eInstantUpgradeClicked index=2", "click eInstantUpgradeClicked index=2", "click eInstantUpgradeClicked index=2",
				"click eKarmaUpgradesClicked", "click eInstantUpgradeClicked index=5");
			Assert.Contains(Lab + "needRecipeDialog: Collect the recipe's prizes first", output);
			Assert.DoesNotContain(Lab + "chip3/unlockStates/lblSpeedUpCost", output);
			Assert.Contains(Lab + "needBucksDialog: Not enough Party Bucks", output);
			Assert.Contains(Lab + "dollars: 2", output);
			Assert.DoesNotContain(Lab + "dollars: -", output);
			Assert.DoesNotContain("Level 4", output);
			// The fifth karma cell waits for quest card 71: it shows its quest button, not its upgrade's.
			Assert.Contains("no eInstantUpgradeClicked to click", Player.After(output, 9));
		}
	}
}
