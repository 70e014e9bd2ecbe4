using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class KarmaTests
{
	static void SetKarmaFill(Player player, string fill)
	{
		player.EditSave(prefs => prefs["strings"]["MPK_TABLES_SELECTED_KARMA_FILLS"] = "[0.0," + fill + "]");
	}

	[Fact]
	public void KarmaCoinsFillTheBarAndTheKarmaButtonLaunchesThePower()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			player.PutOnTable("Karma", "Karma", "Karma", "Karma");
			string screen = player.Play("click eKarmaClicked", "collect karmaCoin", "collect karmaCoin", "collect karmaCoin", "collect karmaCoin",
				"click eKarmaClicked", "wait 4");
			// With an empty bar the karma button is hidden.
			Assert.Contains("no eKarmaClicked to click", Player.After(screen, 1));
			// 40 karma is past the first tier; the bar shows it over 90% of its length.
			Assert.Contains("karmaFill1Obj: 36%\n", Player.After(screen, 5));
			Assert.Contains("karmaFill1Obj: 0%\n", Player.After(screen, 6));
			// The jungle table's first power is the monkey drum: the table quakes and the device vibrates.
			Assert.Contains("the device vibrates", Player.After(screen, 6) + Player.After(screen, 7));
		}
	}

	[Fact]
	public void ThePowerLastsLongerInEachKarmaTier()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			int[] pulses = new[] { "40.0", "70.0", "100.0" }.Select(fill =>
			{
				SetKarmaFill(player, fill);
				return Regex.Matches(player.Play("click eKarmaClicked", "wait 6"), "the device vibrates").Count;
			}).ToArray();
			// The monkey drum pulses each half second for 3, 4 and 5 seconds.
			Assert.Equal(new[] { 6, 8, 10 }, pulses);
		}
	}

	[Fact]
	public void APotionLaunchesAPowerFromTheInstantKarmaDialog()
	{
		using (Player player = new Player())
		{
			string screen = player.Play("click eHudInstantKarmaClick", "click eInstantKarmaClick karmaType=6", "wait 1");
			Assert.Contains("instantKarmaDialogGroup/instantKarmaCount: 3\n", Player.After(screen, 1));
			Assert.Contains("dialog: none\n", Player.After(screen, 2));
			Assert.Contains("karmaPotionCount: 2\n", Player.After(screen, 2));
			Assert.Contains("the device vibrates", Player.After(screen, 2) + Player.After(screen, 3));
		}
	}

	[Fact]
	public void LockedPowersTakeFreeTriesAndWithoutTriesOrPotionsNothingLaunches()
	{
		using (Player player = new Player())
		{
			player.Play("quit");
			player.EditSave(prefs => prefs["ints"]["MPK_INSTANT_KARMA_FREE_TRIES"] = 4);
			// The other jungle powers wait for quest cards 11, 21, 31 and 71; free tries launch them and leave the potions.
			string screen = player.Play(new[] { 7, 8, 9, 10 }.SelectMany(type => new[] { "click eHudInstantKarmaClick",
				"click eInstantKarmaClick karmaType=" + type, "wait 2" }).Append("click eHudInstantKarmaClick").ToArray());
			Assert.Contains("freeInstantKarmaCount: 0\n", Player.After(screen, 13));
			Assert.DoesNotContain("karmaPotionCount: 2", screen);

			player.EditSave(prefs => prefs["ints"]["MPK_INSTANT_KARMA_COUNT"] = 0);
			screen = player.Play("click eHudInstantKarmaClick", "click eInstantKarmaClick karmaType=7", "click eHudDialogOk",
				"click eInstantKarmaClick karmaType=6");
			Assert.Contains("dialog: karmaPowerLocked\n", Player.After(screen, 2));
			Assert.Contains("dialog: needKarmaPotion\n", Player.After(screen, 4));
			Assert.DoesNotContain("the device vibrates", screen);
		}
	}
}
