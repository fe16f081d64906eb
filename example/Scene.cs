// The scene as Unity's scene file would hold it: the integration manager, the game controller and the store.
using System;
using System.Linq;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// Each new GameObject joins the scene as soon as it is built, and each AddComponent runs that
	/// component's Awake at once. So the fields filled in afterwards, such as the manager's
	/// settings, are first seen by Start, which the first PlayerLoop.RunFrame after Build calls.
	/// </summary>
	public static void Build()
	{
		var canvas = new GameObject("Canvas");
		var popUp = new GameObject("PopUp").AddComponent<PopUp>();
		popUp.titleTxt = Label(popUp.gameObject, "Title");
		popUp.messageTxt = Label(popUp.gameObject, "Message");
		popUp.buttonTxt = Label(popUp.gameObject, "Button");

		var game = new GameObject("GameController").AddComponent<GameController>();
		game.cashTxt = Label(game.gameObject, "Cash");
		game.goldTxt = Label(game.gameObject, "Gold");

		var manager = new GameObject("IntegrationManager").AddComponent<IntegrationManager>();
		manager.hasUnityAds = manager.hasGoogleMobileAds = manager.hasHeyzappAds = manager.hasChartboostAds = true;
		manager.hasLocalNotification = manager.hasAnalytics = manager.hasInappPurchases = true;
		manager.NeedPopup = true;
		manager.CanvasObj = canvas;
		manager.PopUpObj = popUp.gameObject;
		manager.GC = game;
		manager.Settings = new[] {
			Platform(IntegrationManager.myPlatform.typeOfPlatform.Google, 1),
			Platform(IntegrationManager.myPlatform.typeOfPlatform.IOS, 2),
			Platform(IntegrationManager.myPlatform.typeOfPlatform.Windows, 3)
		};
		manager.UnityAds_AndroidID = "1000001";
		manager.UnityAds_iOSID = "1000002";
		manager.UnityAds_zoneID = "rewardedVideo";
		manager.HeyzappID = "00000000000000000000000000000001";
		manager.AnalyticsID = "UA-00000000-1";
		// The delays are one hour, one day and three days: 3600, 86400 and 259200 seconds.
		manager.notificationmanager = new[] {
			Notification("Your daily cash is waiting", 3600, IntegrationManager.NotificationManager.rType.Cash, 500),
			Notification("Free gold for coming back", 86400, IntegrationManager.NotificationManager.rType.Gold, 20),
			Notification("New cars in the store", 259200, IntegrationManager.NotificationManager.rType.Coins, 0)
		};
		// Notification marks every entry rewarded, so the third, whose reward value is 0, is
		// switched back to unrewarded here.
		manager.notificationmanager[2].isRewarded = false;
		manager.Description = "I am playing this game, join me!";
		manager.ShareTexture = new Texture2D(512, 512, TextureFormat.RGB24, false);
		manager.AppID = "000000000000000000000001";
		manager.AppSignature = "0000000000000000000000000000000000000001";

		var store = new GameObject("Store").AddComponent<InappStore>();
		// This AudioSource is added after InappStore, whose Awake has therefore already run
		// without it.
		store.gameObject.AddComponent<AudioSource>();
		store.clicksound = new AudioClip { name = "click" };
		store.selected = new Sprite { name = "selected" };
		store.unselected = new Sprite { name = "unselected" };
		// The panel order ties the arrays together: packs[i] and Btns[i] belong to the same panel,
		// and CashUI, GoldUI, OfferUI and FeaturedUI read packs[0] to packs[3] in that order.
		string[] panels = { "CashPacks", "GoldPacks", "OfferPacks", "FeaturedPacks" };
		store.packs = panels.Select(panel => Child(store.gameObject, panel)).ToArray();
		GameObject tabs = Child(store.gameObject, "Tabs");
		store.Btns = panels.Select(panel => {
			var button = Child(tabs, panel).AddComponent<Button>();
			// Button does not fill its image field by itself, so an Image is added on the same
			// object and assigned to it.
			button.image = button.gameObject.AddComponent<Image>();
			return button;
		}).ToArray();
		var inapp = new XmlDocument();
		// Resources.Load takes the first file named Inapp, with any extension, under
		// Resources/CustomData beside the program. If there is none, the cast gives null and
		// reading text throws, and Main has no catch around Build.
		inapp.LoadXml(((TextAsset)Resources.Load("CustomData/Inapp")).text);
		store.CashUI = Packs(store.packs[0], inapp, "cash_packs", (value, price) => new InappStore.cash_UI { UI_value = value, UI_price = price });
		store.GoldUI = Packs(store.packs[1], inapp, "gold_packs", (value, price) => new InappStore.gold_UI { UI_value = value, UI_price = price });
		store.OfferUI = Packs(store.packs[2], inapp, "offer_packs", (value, price) => new InappStore.offer_UI { UI_value = value, UI_price = price });
		store.FeaturedUI = Packs(store.packs[3], inapp, "featured_packs", (value, price) => new InappStore.featured_UI { UI_value = value, UI_price = price });

		// the billing store's console holds the same products with their prices
		foreach (XmlNode pack in inapp.SelectNodes("//pack"))
			AndroidInAppPurchaseManager.Client.Inventory.Products.Add(new GoogleProductTemplate { SKU = pack["id"].InnerText, LocalizedPrice = "$" + pack["price"].InnerText });
	}

	/// <summary>
	/// The child stays in the scene list as well as under its parent, so FindObjectOfType and
	/// RunFrame reach its components too.
	/// </summary>
	static GameObject Child(GameObject parent, string name)
	{
		var child = new GameObject(name);
		child.transform.SetParent(parent.transform, false);
		return child;
	}

	static Text Label(GameObject parent, string name)
	{
		return Child(parent, name).AddComponent<Text>();
	}

	/// <summary>
	/// The XPath picks each id under a pack of every element named by kind, in document order, and
	/// makes one child per id, named by its text, with Value and Price labels. For cash_packs and
	/// an id p1, the labels are Store/CashPacks/p1/Value and Price. A kind with no packs gives an
	/// empty array.
	/// </summary>
	static T[] Packs<T>(GameObject panel, XmlDocument inapp, string kind, Func<Text, Text, T> labels)
	{
		return inapp.SelectNodes("//" + kind + "/pack/id").Cast<XmlNode>().Select(id => {
			GameObject pack = Child(panel, id.InnerText);
			return labels(Label(pack, "Value"), Label(pack, "Price"));
		}).ToArray();
	}

	static IntegrationManager.myPlatform Platform(IntegrationManager.myPlatform.typeOfPlatform type, int number)
	{
		// Each unit id is the shared prefix, the slash, the platform number and a fixed nine-digit
		// tail, so Platform(IOS, 2) gives an interstitial id ending in /2000000002.
		string units = "ca-app-pub-0000000000000000/" + number;
		return new IntegrationManager.myPlatform {
			PlatformType = type,
			AdmobBannerID = units + "000000001",
			AdmobInterstetialID = units + "000000002",
			AdmobRewardedVideoID = units + "000000003"
		};
	}

	static IntegrationManager.NotificationManager Notification(string description, int seconds, IntegrationManager.NotificationManager.rType type, int value)
	{
		return new IntegrationManager.NotificationManager { Description = description, Seconds = seconds, isRewarded = true, TypeOfReward = type, ValueRewards = value };
	}
}
