// Stand-in for the Google Analytics client (SA.Analytics.Google); no hit leaves this machine.
// Each hit is printed as the Measurement Protocol payload it would send, once tracking has started.
using System;
using UnityEngine;

namespace SA.Analytics.Google
{
	public static class Manager
	{
		static string trackingId;
		static bool tracking;

		public static Client Client { get; } = new Client();

		public static void SetTrackingId(string id)
		{
			trackingId = id;
		}

		public static void StartTracking()
		{
			tracking = true;
		}

		internal static void Send(string hit)
		{
			if (tracking)
				Debug.Log("Google Analytics: v=1&tid=" + Uri.EscapeDataString(trackingId) + "&" + hit);
		}
	}

	public class Client
	{
		public void SendScreenHit(string screenName)
		{
			Manager.Send("t=screenview&cd=" + Uri.EscapeDataString(screenName));
		}

		public void SendEventHit(string category, string action, string label, int value)
		{
			Manager.Send("t=event&ec=" + Uri.EscapeDataString(category) + "&ea=" + Uri.EscapeDataString(action)
				+ "&el=" + Uri.EscapeDataString(label) + "&ev=" + value);
		}
	}
}
