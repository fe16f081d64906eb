// Stand-in for the in-app billing store (UM_InAppPurchaseManager, AndroidInAppPurchaseManager); a store can't be reached here.
// It connects and answers purchases on the next frame: unpaid, unless a test's own call makes it pay.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UM_BillingConnectionResult
{
	public bool isSuccess;
}

public class UM_InAppProduct
{
	public string id;
}

public class UM_PurchaseResult
{
	public bool isSuccess;
	public UM_InAppProduct product;
}

// a product as the store's console holds it
public class GoogleProductTemplate
{
	public string SKU;
	public string LocalizedPrice;
}

public class AndroidInventory
{
	public readonly List<GoogleProductTemplate> Products = new List<GoogleProductTemplate>();

	public GoogleProductTemplate GetProductDetails(string SKU)
	{
		return Products.Find(product => product.SKU == SKU);
	}
}

public class AndroidInAppPurchaseManager
{
	public static AndroidInAppPurchaseManager Instance { get; } = new AndroidInAppPurchaseManager();

	public static AndroidInAppPurchaseManager Client
	{
		get { return Instance; }
	}

	public event Action<UM_BillingConnectionResult> OnBillingConnectFinishedAction;
	public event Action<UM_PurchaseResult> OnPurchaseFinished;

	public AndroidInventory Inventory { get; } = new AndroidInventory();
	public bool IsConnected { get; internal set; }

	// only a test's own call makes the store pay, for its next purchase
	internal bool paysNext;
	readonly HashSet<string> purchased = new HashSet<string>();

	public void Connect()
	{
		PlayerLoop.NextFrame(() => {
			IsConnected = true;
			OnBillingConnectFinishedAction?.Invoke(new UM_BillingConnectionResult { isSuccess = true });
		});
	}

	public void Purchase(string SKU)
	{
		bool paid = paysNext;
		paysNext = false;
		Debug.Log("Store: purchase of " + SKU);
		PlayerLoop.NextFrame(() => {
			Debug.Log("Store: " + SKU + (paid ? " paid" : " not paid"));
			if (paid)
				purchased.Add(SKU);
			OnPurchaseFinished?.Invoke(new UM_PurchaseResult { isSuccess = paid, product = new UM_InAppProduct { id = SKU } });
		});
	}

	public bool IsProductPurchased(string SKU)
	{
		return purchased.Contains(SKU);
	}
}

public static class UM_InAppPurchaseManager
{
	public static AndroidInAppPurchaseManager Client
	{
		get { return AndroidInAppPurchaseManager.Instance; }
	}
}
