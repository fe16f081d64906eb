// Stand-in for Unity Ads (UnityEngine.Advertisements); the ad service is not rebuilt.
// A shown video prints a line with its zone and ends on the next frame: finished, unless a test's own call set another outcome.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		// what a test's own call makes of the next video: a player who skips, a lost connection
		internal static ShowResult nextResult = ShowResult.Finished;

		public static bool isSupported
		{
			get { return true; }
		}

		public static bool isInitialized { get; internal set; }

		public static void Initialize(string gameId)
		{
			Initialize(gameId, false);
		}

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
		}

		public static bool IsReady()
		{
			return isInitialized;
		}

		public static bool IsReady(string zoneId)
		{
			return isInitialized;
		}

		public static void Show()
		{
			Show(null, null);
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			ShowResult result = isInitialized ? nextResult : ShowResult.Failed;
			nextResult = ShowResult.Finished;
			if (isInitialized)
				Debug.Log("Unity Ads: video shown (" + (zoneId ?? "default zone") + ")");
			PlayerLoop.NextFrame(() => options?.resultCallback?.Invoke(result));
		}
	}
}
