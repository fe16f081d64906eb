// Stand-in for Heyzap ads (Heyzap namespace); the ad service is not rebuilt.
// Once started, a fetched ad is available on the next frame and is used up when shown.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		static string publisherId;

		public static void Start(string publisherId, int options)
		{
			HeyzapAds.publisherId = publisherId;
		}

		internal static void Fetch(LoadedAd ad)
		{
			ad.unit = publisherId;
			if (publisherId != null)
				ad.Load(null);
		}
	}

	public static class HZInterstitialAd
	{
		static readonly LoadedAd ad = new LoadedAd("Heyzap", "interstitial");

		public static void Fetch()
		{
			HeyzapAds.Fetch(ad);
		}

		public static bool IsAvailable()
		{
			return ad.loaded;
		}

		public static void Show()
		{
			ad.Show();
		}
	}

	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string state, string tag);

		// set by a test's own call: the player leaves the next video before its end
		internal static bool nextIncomplete;
		static readonly LoadedAd ad = new LoadedAd("Heyzap", "rewarded video");
		static AdDisplayListener listener;

		public static void Fetch()
		{
			HeyzapAds.Fetch(ad);
		}

		public static bool IsAvailable()
		{
			return ad.loaded;
		}

		public static void SetDisplayListener(AdDisplayListener listener)
		{
			HZIncentivizedAd.listener = listener;
		}

		public static void Show()
		{
			if (!ad.Show())
				return;
			string state = nextIncomplete ? "incentivized_result_incomplete" : "incentivized_result_complete";
			nextIncomplete = false;
			PlayerLoop.NextFrame(() => listener?.Invoke(state, "default"));
		}
	}
}
