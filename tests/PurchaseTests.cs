using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The one test that plays the game inside the test itself: only a test's own call may make the
/// store pay for a purchase.
/// </summary>
public class PurchaseTests
{
	[Fact]
	public void APurchaseTheStorePaysAwardsItsItemsAndKeepsTheRunningTotals()
	{
		string asked = null;
		Engine.Print = text => { if (text.StartsWith("billing: purchase of ")) asked = text.Split(' ')[3]; };
		Engine.DataFolder = Path.Combine(Path.GetTempPath(), "coin-pusher-test-" + Guid.NewGuid().ToString("N"));
		PlayerPrefs.SetInt("MPK_IAP_COINS_COUNT", 500);
		SceneTable.Install();
		Engine.Start("StartScene");
		for (int i = 0; i < 10; i++) Engine.Frame();

		cShop.Buy300Coins(false);
		Assert.Equal(100, cMasterPrefs.Instance.Coins);
		MSShopManager.CompletePurchase(asked);
		Assert.Equal(400, cMasterPrefs.Instance.Coins);
		Assert.Equal(800, PlayerPrefs.GetInt("MPK_IAP_COINS_COUNT", 0));
		Assert.True(cMasterPrefs.Instance.PaidUserEventSent);
		Directory.Delete(Engine.DataFolder, true);
	}
}
