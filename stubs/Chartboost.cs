// Stand-in for Chartboost (ChartboostSDK); the ad service is not rebuilt.
// Ads are cached on the next frame and used up when shown; the SDK's events are raised as a real session would.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public enum CBImpressionError
	{
		NO_AD_FOUND
	}

	public static class Chartboost
	{
		// the reward that the dashboard sets for a rewarded video
		const int Reward = 100;

		public static event Action<bool> didInitialize;
		public static event Action<CBLocation> didCloseInterstitial, didCacheRewardedVideo, didDisplayRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo, didDismissRewardedVideo, didClickRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;

		static readonly LoadedAd interstitial = new LoadedAd("Chartboost", "interstitial");
		static readonly LoadedAd rewardedVideo = new LoadedAd("Chartboost", "rewarded video");
		static bool autoCache;

		public static void CreateWithAppId(string appId, string appSignature)
		{
			// The signature is ignored here, and initialization reports success on the next frame,
			// whereas the SDK can report false.
			interstitial.unit = rewardedVideo.unit = appId;
			PlayerLoop.NextFrame(() => didInitialize?.Invoke(true));
		}

		public static void setAutoCacheAds(bool autoCacheAds)
		{
			autoCache = autoCacheAds;
		}

		public static void cacheInterstitial(CBLocation location)
		{
			interstitial.Load(null);
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			rewardedVideo.Load(() => didCacheRewardedVideo?.Invoke(location));
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return interstitial.loaded;
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return rewardedVideo.loaded;
		}

		public static void showInterstitial(CBLocation location)
		{
			if (!interstitial.Show())
				return;
			// This stub raises didCloseInterstitial inside the showInterstitial call, unlike the
			// SDK, which raises it only after the player closes the ad.
			didCloseInterstitial?.Invoke(location);
			if (autoCache)
				cacheInterstitial(location);
		}

		public static void showRewardedVideo(CBLocation location)
		{
			if (!rewardedVideo.loaded)
			{
				didFailToLoadRewardedVideo?.Invoke(location, CBImpressionError.NO_AD_FOUND);
				return;
			}
			if (shouldDisplayRewardedVideo != null && !shouldDisplayRewardedVideo(location))
				return;
			rewardedVideo.Show();
			didDisplayRewardedVideo?.Invoke(location);
			PlayerLoop.NextFrame(() => {
				didCompleteRewardedVideo?.Invoke(location, Reward);
				didDismissRewardedVideo?.Invoke(location);
				didCloseRewardedVideo?.Invoke(location);
			});
		}

		public static void showMoreApps(CBLocation location)
		{
			Debug.Log("Chartboost: more apps shown (" + location + ")");
		}
	}
}
