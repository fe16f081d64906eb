// Stand-in for Google Mobile Ads (GoogleMobileAdSettings, UM_AdManager, AndroidAdMobController); the ad service is not rebuilt.
// It runs as Android: ads load on the next frame, and each shown ad prints a line with its unit id.
using System;
using UnityEngine;

public enum GADBannerSize
{
	SMART_BANNER
}

public class GoogleMobileAdSettings
{
	public static GoogleMobileAdSettings Instance { get; } = new GoogleMobileAdSettings();

	public string Android_BannersUnitId, Android_InterstisialsUnitId, Android_RewardedVideoAdUnitId;
	public string IOS_BannersUnitId, IOS_InterstisialsUnitId, IOS_RewardedVideoAdUnitId;
	public string WP8_BannersUnitId, WP8_InterstisialsUnitId, WP8_RewardedVideoAdUnitId;
}

public static class UM_AdManager
{
	public static event Action OnInterstitialLoaded, OnInterstitialClosed;

	static readonly LoadedAd interstitial = new LoadedAd("AdMob", "interstitial");
	static string bannerUnit;
	static TextAnchor bannerAnchor;
	static int banners;

	/// <summary>
	/// In this stub, Init takes only the Android unit ids, even when Application.platform is
	/// IPhonePlayer. The cross-platform manager instead uses the ids of the platform it runs on.
	/// </summary>
	public static void Init()
	{
		bannerUnit = GoogleMobileAdSettings.Instance.Android_BannersUnitId;
		interstitial.unit = GoogleMobileAdSettings.Instance.Android_InterstisialsUnitId;
	}

	public static void ResetActions()
	{
		OnInterstitialLoaded = null;
		OnInterstitialClosed = null;
	}

	public static void StartInterstitialAd()
	{
		LoadInterstitialAd();
	}

	public static void LoadInterstitialAd()
	{
		if (!string.IsNullOrEmpty(interstitial.unit))
			interstitial.Load(() => OnInterstitialLoaded?.Invoke());
	}

	public static void ShowInterstitialAd()
	{
		if (interstitial.Show())
			PlayerLoop.NextFrame(() => OnInterstitialClosed?.Invoke());
	}

	public static int CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		bannerAnchor = anchor;
		return ++banners;
	}

	public static void ShowBanner(int id)
	{
		Debug.Log("AdMob: banner " + id + " shown (" + bannerUnit + ", " + bannerAnchor + ")");
	}

	public static void HideBanner(int id)
	{
		Debug.Log("AdMob: banner " + id + " hidden (" + bannerUnit + ", " + bannerAnchor + ")");
	}
}

public class AndroidAdMobController
{
	public static AndroidAdMobController Instance { get; } = new AndroidAdMobController();

	public event Action OnRewardedVideoLoaded, OnRewardedVideoAdClosed;

	readonly LoadedAd rewarded = new LoadedAd("AdMob", "rewarded video");

	public void SetRewardedVideoAdUnitID(string id)
	{
		rewarded.unit = id;
	}

	public void LoadRewardedVideo()
	{
		rewarded.Load(() => OnRewardedVideoLoaded?.Invoke());
	}

	public void ShowRewardedVideo()
	{
		if (rewarded.Show())
			PlayerLoop.NextFrame(() => OnRewardedVideoAdClosed?.Invoke());
	}
}
