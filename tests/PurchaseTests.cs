/*
 * Tests the purchase paths of InappStore and IntegrationManager against
 * AndroidInAppPurchaseManager.Client. The base constructor sets the client's IsConnected to true.
 * Its paysNext flag decides whether a purchase gets paid. The tests check the PlayerPrefs totals,
 * the RemoveAds flag, the GC labels and the printed popup text.
 */
using UnityEngine;
using Xunit;

public class PurchaseTests : GameTest
{
	static AndroidInAppPurchaseManager Billing
	{
		get { return AndroidInAppPurchaseManager.Client; }
	}

	[Fact]
	public void UnpaidPackGrantsNothing()
	{
		PlayerPrefs.SetInt("total_cash", 0);

		string output = Press(() => Store.buyCashPack(1));

		// Without paysNext the pack reports not paid, grants nothing and leaves RemoveAds at the
		// "false" the base constructor set.
		Assert.Contains("Store: cp_1 not paid", output);
		Assert.DoesNotContain("Purchase success", output);
		Assert.Equal(0, PlayerPrefs.GetInt("total_cash", 0));
		Assert.Equal("false", PlayerPrefs.GetString("RemoveAds"));
	}

	[Fact]
	public void PaidCashPackAddsItsCashRemovesAdsAndShowsPopup()
	{
		PlayerPrefs.SetInt("total_cash", 0);
		Billing.paysNext = true;

		string output = Press(() => Store.buyCashPack(1));

		// Cash pack 1 adds 1000 to a zero total, and the paid pack also sets RemoveAds to "true".
		Assert.Equal(1000, PlayerPrefs.GetInt("total_cash", 0));
		Assert.Equal("1000", Manager.GC.cashTxt.text);
		Assert.Equal("true", PlayerPrefs.GetString("RemoveAds"));
		Assert.Contains("Title.text = Purchase success", output);
		Assert.Contains("Message.text = Cash pack 1 purchased successfully", output);
	}

	[Fact]
	public void PaidPacksGrantWithoutPopupAndUpdateTheirLabels()
	{
		// With NeedPopup off, the packs still grant their amounts but no "Purchase success" popup
		// appears.
		Manager.NeedPopup = false;
		PlayerPrefs.SetInt("total_cash", 0);
		PlayerPrefs.SetInt("total_gold", 0);

		Billing.paysNext = true;
		Press(() => Store.buyCashPack(4));
		Billing.paysNext = true;
		string output = Press(() => Store.buyGoldBack(2));

		// Cash pack 4 brings cash from 0 to 5000, and gold pack 2 brings gold from 0 to 150.
		Assert.Equal("5000", Manager.GC.cashTxt.text);
		Assert.Equal(150, PlayerPrefs.GetInt("total_gold", 0));
		Assert.Equal("150", Manager.GC.goldTxt.text);
		Assert.Equal("true", PlayerPrefs.GetString("RemoveAds"));
		Assert.DoesNotContain("Purchase success", output);
	}

	[Fact]
	public void PurchaseBeforeTheStoreConnectsShowsError()
	{
		// While the client is disconnected, removeAds shows the error popup and never prints a
		// purchase request.
		Billing.IsConnected = false;

		string output = Press(() => Store.removeAds());

		Assert.Contains("Message.text = Inapp manager not initiated (Inapp)", output);
		Assert.DoesNotContain("Store: purchase", output);
	}

	[Fact]
	public void PaidNonConsumableIsAlreadyPurchasedTheNextTime()
	{
		Billing.paysNext = true;
		Assert.DoesNotContain("Already purchased", Press(() => Manager.Purchase_NonConsumable("unlock_all")));

		// The second call has no paysNext and still reports "Already purchased", which comes from
		// the first paid purchase.
		Assert.Contains("Title.text = Already purchased", Press(() => Manager.Purchase_NonConsumable("unlock_all")));
	}

	[Fact]
	public void StoreConnectsAndGivesTestPurchasesAndPrices()
	{
		Assert.Contains("Title.text = Billing Initiated Success", Press(() => Billing.Connect()));
		Assert.Contains("Store: purchase of android.test.Purchased", Press(() => Manager.TestPurchase()));
		Assert.Equal("$2.99", Manager.getLocalizePrice("cp_2"));
	}
}
