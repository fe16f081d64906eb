/*
 * Tests analytics hits, local notification scheduling, the reward for opening the app from a
 * notification, and sharing. Each test checks the lines printed during Press.
 */
using UnityEngine;
using Xunit;

public class ServiceTests : GameTest
{
	[Fact]
	public void UpdateAnalyticsSendsScreenAndEventHitsWithTheTrackingId()
	{
		Assert.Contains("Google Analytics: v=1&tid=UA-00000000-1&t=screenview&cd=Store", Press(() => Manager.UpdateAnalytics("Store")));
		// The four arguments become the event's ec, ea, el and ev fields.
		Assert.Contains("Google Analytics: v=1&tid=UA-00000000-1&t=event&ec=Store&ea=Buy&el=cp_1&ev=2", Press(() => Manager.UpdateAnalytics("Store", "Buy", "cp_1", 2)));
	}

	[Fact]
	public void LocalNotificationsScheduleEachNotification()
	{
		string output = Press(() => Manager.LocalNotifications());

		// Every entry in notificationmanager must print a line with its Seconds, the product name
		// and its Description.
		foreach (IntegrationManager.NotificationManager notification in Manager.notificationmanager)
			Assert.Contains(" scheduled in " + notification.Seconds + " s: " + Application.productName + ": " + notification.Description + "\n", output);
	}

	[Fact]
	public void AppOpenedFromNotificationTwoShowsItsReward()
	{
		AndroidNotificationManager.Instance.LaunchNotificationId = 2;

		string output = Press(() => AndroidNotificationManager.Instance.LocadAppLaunchNotificationId());

		// The id is reset before the assertions, so a failing assertion cannot leave later tests
		// launched from notification 2.
		AndroidNotificationManager.Instance.LaunchNotificationId = 0;
		Assert.Contains("notification id: 2 has reward?: True type of reward: Gold has value: 20 (Local Notifications)", output);
	}

	[Fact]
	public void ShareSendsTheDescriptionAsTheShareTypeSays()
	{
		// Native_Text, set by the base constructor, shares the text alone; the newline right after
		// it proves no image was attached.
		Assert.Contains("Shared to Native: Game: I am playing this game, join me!\n", Press(() => Manager.Share()));

		Manager.ShareType = IntegrationManager.typeOfSharing.Native_ScreenShot;
		Assert.Contains("Shared to Native: Game: I am playing this game, join me! [image 1280x720]", Press(() => Manager.Share()));

		Manager.ShareType = IntegrationManager.typeOfSharing.WhatsApp;
		// WhatsApp shares a 512x512 image and the text without the "Game: " prefix.
		Assert.Contains("Shared to WhatsApp: I am playing this game, join me! [image 512x512]", Press(() => Manager.Share()));

		Manager.CanShare = false;
		// When CanShare is false, Share prints nothing.
		Assert.Equal("", Press(() => Manager.Share()));
	}
}
