/*
 * Each test calls an IntegrationManager ad method through Press, which captures console output
 * while the call and the next three frames run. The tests then check the printed SDK log lines,
 * PlayerPrefs totals and the GC cash and gold labels. Every test starts from the base
 * constructor's state, where RemoveAds is "false" and popups are on. Static flags on the SDK
 * classes, such as Advertisement.nextResult and HZIncentivizedAd.nextIncomplete, choose the
 * outcome of the next shown ad.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : GameTest
{
	[Fact]
	public void AdMobBannerShowsAndHidesButNotOnceAdsAreRemoved()
	{
		Assert.Contains("AdMob: banner 1 shown (ca-app-pub-0000000000000000/1000000001, LowerCenter)", Press(() => Manager.ShowBanner()));
		Assert.Contains("AdMob: banner 1 hidden", Press(() => Manager.HideBanner()));

		PlayerPrefs.SetString("RemoveAds", "true");
		// Once RemoveAds is "true", ShowBanner prints nothing at all, so the whole output must be
		// empty rather than just lacking the shown line.
		Assert.Equal("", Press(() => Manager.ShowBanner()));
	}

	[Fact]
	public void AdMobInterstitialAndRewardedVideoShowAndLoadAgain()
	{
		// The loop shows each ad twice, so the second pass proves the ad was loaded again after
		// the first was shown.
		for (int time = 0; time < 2; time++)
		{
			Assert.Contains("AdMob: interstitial shown (ca-app-pub-0000000000000000/1000000002)", Press(() => Manager.ShowAdmobInterstetials()));
			Assert.Contains("AdMob: rewarded video shown (ca-app-pub-0000000000000000/1000000003)", Press(() => Manager.ShowRewardedVideoAd()));
		}
	}

	[Fact]
	public void UnityRewardedVideoFinishedGrantsItsRewardAndShowsIt()
	{
		Assert.Contains("Unity Ads: video shown (default zone)", Press(() => Manager.ShowUnity_SkipableVideo()));
		// Both totals are zeroed after the skippable video, so the labels below read exactly what
		// the rewarded calls grant.
		PlayerPrefs.SetInt("total_cash", 0);
		PlayerPrefs.SetInt("total_gold", 0);

		string output = Press(() => Manager.ShowUnityAds_RewardedVideo("Gold", 50));

		Assert.Contains("Unity Ads: video shown (rewardedVideo)", output);
		Assert.Contains("Title.text = Get your reward", output);
		Assert.Equal("50", Manager.GC.goldTxt.text);
		// With no arguments the call grants cash: the label goes from 0 to "100" while the gold
		// total stays at the 50 granted above.
		Press(() => Manager.ShowUnityAds_RewardedVideo());
		Assert.Equal("100", Manager.GC.cashTxt.text);
		Assert.Equal(50, PlayerPrefs.GetInt("total_gold", 0));
	}

	[Fact]
	public void UnityAdsStartWithTheGameIdOfThePlatform()
	{
		// Clearing isInitialized makes StartUnityAds initialize again, and the iPhone platform
		// makes it pick the iOS game id; the finally block restores Android for the tests that
		// follow.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Advertisement.isInitialized = false;
		try
		{
			Assert.Contains("Initialize Unity Ads using Game ID 1000002", Press(() => Manager.StartUnityAds()));
		}
		finally
		{
			Application.platform = RuntimePlatform.Android;
		}
	}

	[Theory]
	[InlineData(ShowResult.Skipped, "Video Skipped")]
	[InlineData(ShowResult.Failed, "Video Failed")]
	public void UnityRewardedVideoNotFinishedGrantsNothing(ShowResult result, string title)
	{
		PlayerPrefs.SetInt("total_cash", 0);
		// This sets the result of the next shown video; both a skipped and a failed video print
		// their title and leave total_cash at 0.
		Advertisement.nextResult = result;

		Assert.Contains("Title.text = " + title, Press(() => Manager.ShowUnityAds_RewardedVideo()));
		Assert.Equal(0, PlayerPrefs.GetInt("total_cash", 0));
	}

	[Fact]
	public void HeyzapRewardedVideoShowsAndGivesPopupOrItsReward()
	{
		string output = Press(() => Manager.ShowHeyzApp_RewardsVideo());
		Assert.Contains("Heyzap: rewarded video shown", output);
		Assert.Contains("Message.text = You have completed the video, collect your reward of (Heyzap)", output);

		// This makes the next Heyzap rewarded video end incomplete, so the call shows the "Video
		// incompleted" popup instead of the reward message.
		Heyzap.HZIncentivizedAd.nextIncomplete = true;
		Assert.Contains("Title.text = Video incompleted", Press(() => Manager.ShowHeyzApp_RewardsVideo()));

		PlayerPrefs.SetInt("total_gold", 0);
		Press(() => Manager.ShowHeyzApp_RewardsVideo("Gold", 30));
		Assert.Equal(30, PlayerPrefs.GetInt("total_gold", 0));
		Assert.Equal("30", Manager.GC.goldTxt.text);
	}

	[Fact]
	public void HeyzapInterstitialShowsOrIsFetched()
	{
		// A fetch first makes an interstitial available, so the first call shows it.
		Press(() => Heyzap.HZInterstitialAd.Fetch());
		Assert.Contains("Heyzap: interstitial shown", Press(() => Manager.ShowHeyzApp_SkipableVideo_Or_Interstitial()));

		// The second call prints nothing because the shown ad was used up, yet the interstitial is
		// available again afterwards because the call fetched a new one.
		Assert.Equal("", Press(() => Manager.ShowHeyzApp_SkipableVideo_Or_Interstitial()));
		Assert.True(Heyzap.HZInterstitialAd.IsAvailable());
	}

	[Fact]
	public void ChartboostRewardedVideoGrantsItsRewardAndLogsItsEvents()
	{
		PlayerPrefs.SetInt("total_cash", 0);

		string output = Press(() => Manager.ShowChartBoost_RewardedVideo("Cash", 10));

		Assert.Equal("10", Manager.GC.cashTxt.text);
		foreach (string line in new[] { "shouldDisplayRewardedVideo @Default : True", "didDisplayRewardedVideo: Default", "didCompleteRewardedVideo: reward", "didCloseRewardedVideo: Default", "didCacheRewardedVideo: Default" })
			Assert.Contains(line, output);
		// Two calls in a row: the second runs before a video is cached again and logs
		// didFailToLoadRewardedVideo.
		Assert.Contains("didFailToLoadRewardedVideo", Press(() => {
			Manager.ShowChartBoost_RewardedVideo();
			Manager.ShowChartBoost_RewardedVideo();
		}));
		// The two calls together add 100 to the earlier 10.
		Assert.Equal("110", Manager.GC.cashTxt.text);
	}

	[Fact]
	public void ChartboostInterstitialIsCachedAgainAndMoreAppsShow()
	{
		Assert.Contains("Chartboost: interstitial shown", Press(() => Manager.ShowChartBoost_Interstitial()));
		// After an interstitial is shown, the Default location has one cached again.
		Assert.True(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default));
		Assert.Contains("Chartboost: more apps shown (Default)", Press(() => Manager.ShowMoreGames()));
	}

	[Fact]
	public void PlacementsShowOneAdAndNoneOnceAdsAreRemoved()
	{
		// Each name is a public IntegrationManager method, invoked by reflection below.
		string[] placements = { "SpecialAdsCalling", "SpecialStaticAds", "SpecialRewardedAds", "EveryLoadingScreen", "GamePausePanel", "GameFailPanel", "GameCompletePanel", "MoreGameExitPanel", "ExitGamePanel", "ReplayButton", "HomeButton", "SettingsGamePanel" };
		foreach (string removeAds in new[] { "false", "true" })
			foreach (string placement in placements)
			{
				PlayerPrefs.SetString("RemoveAds", removeAds);
				// A Heyzap interstitial is fetched before each placement, so placements that use
				// Heyzap have one ready.
				Press(() => Heyzap.HZInterstitialAd.Fetch());
				string output = Press(() => typeof(IntegrationManager).GetMethod(placement).Invoke(Manager, null));
				// An output line containing " shown (" counts as one ad shown.
				int shown = output.Split('\n').Count(line => line.Contains(" shown ("));
				// Every placement must show exactly one ad. With RemoveAds "true", only
				// SpecialRewardedAds still shows one and every other placement shows none. The
				// output is attached to the message on failure.
				Assert.True(shown == (removeAds == "true" && placement != "SpecialRewardedAds" ? 0 : 1), placement + " with RemoveAds " + removeAds + ":\n" + output);
			}
	}
}
