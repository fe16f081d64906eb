// Stand-in for local notifications (SA.Common.Pattern.Singleton, UM_NotificationController, AndroidNotificationManager); there is no device.
// Scheduled notifications are numbered from 1 and printed; the app's launch notification is the one the system hands to the start.
using System;
using UnityEngine;

namespace SA.Common.Pattern
{
	public class Singleton<T> where T : new()
	{
		public static T Instance { get; } = new T();
	}
}

public class UM_NotificationController
{
	int scheduled;

	public int ScheduleLocalNotification(string title, string message, int seconds)
	{
		scheduled++;
		Debug.Log("Notification " + scheduled + " scheduled in " + seconds + " s: " + title + ": " + message);
		return scheduled;
	}
}

public class AndroidNotificationManager
{
	public static AndroidNotificationManager Instance { get; } = new AndroidNotificationManager();

	public event Action<int> OnNotificationIdLoaded;

	// the id of the notification that opened the app, 0 when none: the system hands it over at launch
	public int LaunchNotificationId;

	public void LocadAppLaunchNotificationId()
	{
		PlayerLoop.NextFrame(() => OnNotificationIdLoaded?.Invoke(LaunchNotificationId));
	}
}
