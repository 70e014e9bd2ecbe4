/*
 * Checks the first launch and the return to the saved table: the second Play opens on the main
 * menu with the 98 coins left by two one-coin taps from 100.
 */
using Xunit;

public class LaunchTests
{
	[Fact]
	public void NewPlayerReachesTheTableAndComesBackToTheSavedTable()
	{
		using (Player player = new Player())
		{
			string first = player.Play("show", "tap -3 -2", "tap -3 -2");
			Assert.Contains("scene: SceneJungle", first);
			Assert.Contains("UIMainHudReferences/coinText: 100", first);
			Assert.Contains("UIMainHudReferences/levelText: 1", first);
			Assert.Contains("coinText: 98\n", Player.After(first, 3));

			string second = player.Play("show");
			Assert.Contains("screen: mainMenu", second);
			Assert.Contains("UIMainHudReferences/coinText: 98", second);
			Assert.DoesNotContain("coinText: 100", second);
		}
	}
}
