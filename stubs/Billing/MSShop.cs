// Stand-in for the in-app billing library (MSShopManager, MSIAPDetail, MSShopErrorCode). Billing is a
// service that is not rebuilt here: every purchase answers unpaid, through the cancel listener. Only a
// test's own call (CompletePurchase) may make a purchase succeed. The library's contract types below
// were carried in the game's constants file and are kept here, beside the library they belong to.
using System;
using UnityEngine;

#region EtcClasses

public struct MSShopTranResult
{
	/// <summary>
	/// Error codes for errorCode; 0 is not assigned to any of them.
	/// </summary>
	public const int ERROR_PURCHASE_FAILED = 1;
	public const int ERROR_QUERY_FAILED = 2;
	public const int ERROR_GOOGLE_BILLING = 3;
	
	public string productId;
	public string errorMessage;
	public int errorCode;
}

#endregion

#region PublisherSDKExplicitHandlersDelegates

public delegate void PurchasesDisabled();
public delegate void NetworkUnvailable();
public delegate void PurchaseCanceled();
public delegate void PurchaseFailed(MSShopTranResult result);
public delegate void PurchaseSuccess(MSShopTranResult result);

#endregion

#region PublisherSDKExplicitHandlersInterface

public interface MSShopProcInterface
{
	bool ArePurchasesEnabled();
	void StartPurchase(string productId);
	void QueryProducts(string[] productIds);
}
#endregion

public static class MSShopErrorCode
{
	public const int DEVELOPER_ERROR = 5;
}

/// <summary>A purchase the store has not yet confirmed as awarded.</summary>
public class MSIAPDetail { }

public static class MSShopManager
{
	public static event NetworkUnvailable networkUnavailableListeners;
	public static event PurchasesDisabled purchasesDisabledListeners;
	public static event PurchaseSuccess purchaseSuccessListeners;
	public static event PurchaseFailed purchaseFailedListeners;
	public static event PurchaseCanceled purchaseCanceledListeners;

	public static void InitializeIOS(string[] productIds) { Engine.Print("billing: App Store"); }
	public static void InitializeGoogle(string publicKey) { Engine.Print("billing: Google Play"); }
	public static void InitializeAmazon(string[] productIds) { Engine.Print("billing: Amazon"); }
	public static void InitializeWP8() { Engine.Print("billing: Windows Phone"); }
	public static void InitializeWindows(string[] productIds) { Engine.Print("billing: Windows"); }

	/// <summary>No store here: the purchase is left unpaid, as when the player backs out of the store.</summary>
	public static void StartPurchase(string productId)
	{
		Engine.Print("billing: purchase of " + productId + " not paid");
		purchaseCanceledListeners?.Invoke();
	}

	/// <summary>For a test only: reports the purchase as paid, as the store would.</summary>
	public static void CompletePurchase(string productId)
	{
		purchaseSuccessListeners?.Invoke(new MSShopTranResult { productId = productId });
	}
}
