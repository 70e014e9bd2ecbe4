/*
 * Checks rewarded videos in the free shop and the flying fairy box by playing command lists and
 * reading the screen after given commands. InFreeShop prepends the three clicks that open the
 * offer wall, so the first test command is command 4 for Player.After.
 */
using System.Linq;
using Xunit;

public class FreeShopTests
{
	const string Watched = "ad: rewarded video watched to the end";

	static string[] InFreeShop(params string[] commands)
	{
		return new[] { "click eMenuClick", "click eShopClick", "click eOpenOfferWall" }.Concat(commands).ToArray();
	}

	[Fact]
	public void FreeShopVideoPaysItsReward()
	{
		using (Player player = new Player())
		{
			string screen = player.Play(InFreeShop("click eWatchVideoClick rewardType=Coins placement=Store"));
			// The coins video leaves the shop showing 120 coins, with 20 in the notification.
			Assert.Contains(Watched, Player.After(screen, 4));
			Assert.Contains("offerWallUI/lblfreeShopCoins: 120\n", Player.After(screen, 4));
			Assert.Contains("permanentUI/uiLabNotification/coinsOffer/coinsCount: 20\n", Player.After(screen, 4));
		}
	}

	[Fact]
	public void OnePotionVideoIn48HoursOtherVideosStillPlay()
	{
		using (Player player = new Player())
		{
			// Command 4 watches the potion video and 5 closes the shop. On the second visit, 4 is
			// refused, 5 closes the refusal and 6 plays the coins video.
			string first = player.Play(InFreeShop("click eWatchVideoClick rewardType=Potions placement=FreeShopPotions", "click eShopCloseClicked"));
			Assert.Contains(Watched, Player.After(first, 4));
			Assert.Contains("countsGroup/lblPotion: 4\n", Player.After(first, 5));

			string second = player.Play(InFreeShop("click eWatchVideoClick rewardType=Potions placement=FreeShopPotions",
				"click eFreeShopDlgClose", "click eWatchVideoClick rewardType=Coins placement=Store"));
			Assert.Contains("dialog: videoNotAvailable\n", Player.After(second, 4));
			Assert.DoesNotContain(Watched, Player.After(second, 4));
			Assert.Contains("dialog: none\n", Player.After(second, 5));
			Assert.Contains(Watched, Player.After(second, 6));
		}
	}

	[Fact]
	public void OfflineVideoAsksForTheInternet()
	{
		using (Player player = new Player("--offline"))
		{
			string screen = player.Play(InFreeShop("click eWatchVideoClick rewardType=Coins placement=Store"));
			// Offline, the video is replaced by the internet dialog, and no coins are added.
			Assert.Contains("dialog: internetRequired\n", Player.After(screen, 4));
			Assert.DoesNotContain(Watched, screen);
			Assert.DoesNotContain("lblfreeShopCoins: 120", screen);
		}
	}

	[Fact]
	public void FairyBoxGivesCoinsFirstThenOffersAVideo()
	{
		using (Player player = new Player())
		{
			// The fairy shows about every 180 s, and 300 s after a click; once clicked she is gone.
			string screen = player.Play("click eFlyingBoxClick", "wait 185", "click eFlyingBoxClick", "click eFlyingBoxClick", "wait 305",
				"click eFlyingBoxClick", "wait 305", "click eFlyingBoxClick", "click eShowAdsOnFairyClick");
			// Index map: 1 finds no fairy at launch, 3 clicks her after 185 s, 4 finds her gone, 8
			// gets the video offer and 9 watches it.
			Assert.Contains("no eFlyingBoxClick to click", Player.After(screen, 1));
			// The fairy pays 5 coins, taking 100 to 105.
			Assert.Contains("coinsCount: 5\nUIMainHudReferences/coinText: 105\n", Player.After(screen, 3));
			Assert.Contains("no eFlyingBoxClick to click", Player.After(screen, 4));
			Assert.Contains("dialog: adsConfirmationDialog\n", Player.After(screen, 8));
			Assert.Contains(Watched, Player.After(screen, 9));
			Assert.Contains("UIMainHudReferences/coinText: 130\n", Player.After(screen, 9));
		}
	}
}
