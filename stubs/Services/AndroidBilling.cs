// Third-party stand-in: Android Native plugin in-app billing; connects, but every purchase answers unpaid (user cancelled).
// Test-only: AndroidInAppPurchaseManager.TestPayNextPurchase(sku) lets the next purchase of that SKU succeed. Nothing else
// (no key, setting or start option) can make a purchase succeed; only a test's own call of it.
using System;
using System.Collections.Generic;

public class GooglePurchaseTemplate
{
	public string SKU;
}

public class GoogleProductInventory
{
	public readonly List<GooglePurchaseTemplate> Purchases = new List<GooglePurchaseTemplate>();
}

public class BillingResult
{
	public const int OK = 0, USER_CANCELED = 1, ITEM_NOT_OWNED = 8;
	public int Response { get; private set; }
	public GooglePurchaseTemplate Purchase { get; private set; }
	public bool IsSuccess { get { return Response == OK; } }
	public BillingResult(int response, GooglePurchaseTemplate purchase) { Response = response; Purchase = purchase; }
}

public class AndroidInAppPurchaseManager
{
	public static event Action<BillingResult> ActionBillingSetupFinished, ActionRetrieveProducsFinished, ActionProductPurchased, ActionProductConsumed;
	static AndroidInAppPurchaseManager client;
	ServiceCallbacks session;
	readonly List<string> testPaid = new List<string>();

	// One client per engine run: a reset starts a fresh, unconnected one.
	public static AndroidInAppPurchaseManager Client
	{
		get
		{
			if (client == null || !client.session) client = new AndroidInAppPurchaseManager { session = ServiceCallbacks.Current };
			return client;
		}
	}
	public static AndroidInAppPurchaseManager _Client { get { return Client; } }

	public bool IsConnected { get; private set; }
	public bool IsInventoryLoaded { get; private set; }
	public GoogleProductInventory Inventory { get; private set; } = new GoogleProductInventory();

	// Test-only: the next Purchase(sku) answers paid. The game and the host never call this.
	public static void TestPayNextPurchase(string sku) { Client.testPaid.Add(sku); }

	public void Connect()
	{
		ServiceCallbacks.Log("Billing", "connect");
		ServiceCallbacks.Later(() => { IsConnected = true; ServiceCallbacks.Raise(ActionBillingSetupFinished, new BillingResult(BillingResult.OK, null)); });
	}

	public void RetrieveProducDetails()
	{
		ServiceCallbacks.Later(() => { IsInventoryLoaded = true; ServiceCallbacks.Raise(ActionRetrieveProducsFinished, new BillingResult(BillingResult.OK, null)); });
	}

	public void Purchase(string SKU)
	{
		bool paid = testPaid.Remove(SKU);
		ServiceCallbacks.Log("Billing", "purchase " + SKU + (paid ? ": paid (test)" : ": unpaid"));
		GooglePurchaseTemplate purchase = new GooglePurchaseTemplate { SKU = SKU };
		ServiceCallbacks.Later(() =>
		{
			if (!paid) { ServiceCallbacks.Raise(ActionProductPurchased, new BillingResult(BillingResult.USER_CANCELED, purchase)); return; }
			Inventory.Purchases.Add(purchase);
			ServiceCallbacks.Raise(ActionProductPurchased, new BillingResult(BillingResult.OK, purchase));
		});
	}

	// Consumes an owned purchase; a SKU not owned answers ITEM_NOT_OWNED with an empty purchase.
	public void Consume(string SKU)
	{
		ServiceCallbacks.Later(() =>
		{
			GooglePurchaseTemplate owned = Inventory.Purchases.Find(p => p.SKU == SKU);
			if (owned == null) { ServiceCallbacks.Raise(ActionProductConsumed, new BillingResult(BillingResult.ITEM_NOT_OWNED, new GooglePurchaseTemplate())); return; }
			Inventory.Purchases.Remove(owned);
			ServiceCallbacks.Log("Billing", "consumed " + SKU);
			ServiceCallbacks.Raise(ActionProductConsumed, new BillingResult(BillingResult.OK, owned));
		});
	}
}
