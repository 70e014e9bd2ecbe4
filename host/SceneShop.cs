/*
 * Builds the shop screen: Screen adds the helper and the references, Nest groups the counts, the
 * free shop and the two bundles, and the buttons get their behaviours. The free shop's videos are
 * made before it is hidden. Each currency tab then gets its cells from amount and price pairs, so
 * its buy button carries the same amount and item type as the cell.
 */
using UnityEngine;

public static partial class SceneTable
{
	static void BuildSceneShop()
	{
		pUIShopReferences shop = Screen<eShopSceneHelper, pUIShopReferences>("UIShopReferences");
		Nest(shop, "countsGroup", "lblBucks", "lblCoins", "lblTokens", "lblPotion", "lblGoldBars");
		Nest(shop, "offerWallUI", "lblfreeShopCoins", "cellFreeShop", "freeShopDefaultBanner");
		Nest(shop, "iBundle", "iBundleItemImg2", "iBundleItemLbl2", "iBundleItemImg3", "iBundleItemLbl3");
		Nest(shop, "eBundle", "eBundleItemLblCoins", "eBundleItemLblBucks", "eBundleItemLblPotions", "eBundleItemLblTokens",
			"eBundleItemLblGoldbars", "eBundleItemLblPrice");
		shop.backBtn.AddComponent<eShopCloseClicked>();
		shop.banner.AddComponent<eOpenOfferWall>();
		shop.iBundle.AddComponent<eBuyBundle>().type = BundleType.iBundle;
		shop.eBundle.AddComponent<eBuyEventBundle>();
		// The free shop's videos, one for each reward.
		foreach (RewardType reward in new[] { RewardType.Coins, RewardType.Bucks, RewardType.SpinTokens, RewardType.GoldBars, RewardType.Potions })
		{
			// Named after the reward, for example videoCoins, and placed under offerWallUI so they
			// show with the free shop.
			eWatchVideoClick video = Button<eWatchVideoClick>(shop, "video" + reward, "offerWallUI");
			video.rewardType = reward;
			// Potions use their own ad placement, while every other reward shares the store's
			// placement.
			video.placement = reward == RewardType.Potions ? AdPlacement.FreeShopPotions : AdPlacement.Store;
		}
		shop.offerWallUI.SetActive(false);
		// Each pair is an amount then a price, so coins gets five cells: 50 for 0.99 up to 4000
		// for 49.99.
		shop.coinsTabs = Cells(shop, eBuyShopItem.ItemTypes.coins, 50, 0.99f, 300, 4.99f, 650, 9.99f, 1500, 19.99f, 4000, 49.99f);
		shop.bucksTabs = Cells(shop, eBuyShopItem.ItemTypes.bucks, 10, 1.99f, 30, 4.99f, 75, 9.99f, 200, 19.99f);
		shop.TokensTabs = Cells(shop, eBuyShopItem.ItemTypes.tokens, 15, 4.99f, 35, 9.99f, 100, 19.99f);
		shop.potionsTabs = Cells(shop, eBuyShopItem.ItemTypes.potions, 1, 0.99f, 4, 1.99f, 15, 4.99f);
		shop.goldBarsTabs = Cells(shop, eBuyShopItem.ItemTypes.GoldBars, 200, 4.99f, 500, 9.99f, 1200, 19.99f);
	}

	/// <summary>A tab's cells in the shop's scroll, from pairs of amount and price, each with its buy button.</summary>
	static pShopTabRef[] Cells(pUIShopReferences shop, eBuyShopItem.ItemTypes type, params float[] amountsAndPrices)
	{
		// Integer division drops any trailing unpaired value.
		pShopTabRef[] cells = new pShopTabRef[amountsAndPrices.Length / 2];
		for (int i = 0; i < cells.Length; i++)
		{
			// The amount is held as a float and truncated here, so 50f becomes 50.
			int amount = (int)amountsAndPrices[2 * i];
			// The name is the enum member plus the amount; for example, GoldBars with 200 gives
			// GoldBars200.
			cells[i] = Engine.Placeholder(type + amount.ToString(), shop.scrollUI.transform).AddComponent<pShopTabRef>();
			cells[i].Qunatity = amount;
			cells[i].price = amountsAndPrices[2 * i + 1];
			cells[i].buyBtnValues.amount = amount;
			cells[i].buyBtnValues.itemType = type;
		}
		return cells;
	}
}
