/*
 * These tests open the shop scene from the table menu and check its labels. A purchase that
 * billing reports as not paid changes no counts, and closing the shop returns to the jungle scene
 * with the coin counter unchanged. Bundle offer labels are read before and after a watched video
 * raises bucks.
 */
using Xunit;

public class ShopTests
{
	const string Shop = "eShopSceneHelper/UIShopReferences/";

	[Fact]
	public void ShopOpensFromTheTableAndAnUnpaidPurchaseAddsNothing()
	{
		using (Player player = new Player())
		{
			// Command 3 asks for 300 coins. Billing prints that the product was not paid, so no
			// new lblCoins line follows and the HUD still reads 100 on return.
			string screen = player.Play("click eMenuClick", "click eShopClick", "click eBuyShopItem amount=300 itemType=coins", "click eShopCloseClicked");
			Assert.Contains("scene: SceneShop\n", Player.After(screen, 2));
			Assert.Contains(Shop + "countsGroup/lblCoins: 100\n", Player.After(screen, 2));
			Assert.Contains(Shop + "scrollUI/coins300/priceLbl: $4.99\n", Player.After(screen, 2));
			// Only the product name's coins part and its v300 suffix are fixed; the word
			// characters around them may vary.
			Assert.Matches("billing: purchase of \\w*_Coins_\\w*_v300 not paid", Player.After(screen, 3));
			Assert.DoesNotContain("lblCoins", Player.After(screen, 3));
			Assert.Contains("scene: SceneJungle\n", Player.After(screen, 4));
			Assert.Contains("UIMainHudReferences/coinText: 100\n", Player.After(screen, 4));
		}
	}

	[Fact]
	public void BundleOffersTheTwoItemsThePlayerIsLowOn()
	{
		using (Player player = new Player())
		{
			// The video is watched with the Bucks reward type from the Store placement, so the
			// bucks count read at command 5 reaches 12.
			string screen = player.Play("click eMenuClick", "click eShopClick", "click eOpenOfferWall", "click eWatchVideoClick rewardType=Bucks placement=Store",
				"click eShopCloseClicked");
			// Both bundle lines must appear together, in this order, in the second command's
			// output.
			Assert.Contains(Shop + "iBundle/iBundleItemLbl2: 15\n" + Shop + "iBundle/iBundleItemLbl3: 30\n", Player.After(screen, 2));
			Assert.Contains(Shop + "countsGroup/lblBucks: 12\n", Player.After(screen, 5));
			Assert.Contains(Shop + "iBundle/iBundleItemLbl2: 30\n" + Shop + "iBundle/iBundleItemLbl3: 3\n", Player.After(screen, 5));
		}
	}
}
