// Stand-in for the Chartboost ads SDK: no ad can ever be loaded; only a test's own call raises the other events.
using System;

#pragma warning disable 0067 // events only a real ad would raise

namespace ChartboostSDK
{
	/// <summary>A named place in the game where an ad may show.</summary>
	public sealed class CBLocation
	{
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public static readonly CBLocation Default = new CBLocation("Default");

		public override string ToString()
		{
			return name;
		}
	}

	/// <summary>Why an impression failed.</summary>
	public enum CBImpressionError
	{
		Internal,
		InternetUnavailable,
		NoAdFound
	}

	/// <summary>Cache and show of a rewarded video answer didFailToLoadRewardedVideo with NoAdFound.</summary>
	public static class Chartboost
	{
		// Interstitials
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Action<CBLocation> didDismissInterstitial;
		public static event Action<CBLocation> didCloseInterstitial;
		public static event Action<CBLocation> didClickInterstitial;
		public static event Action<CBLocation> didCacheInterstitial;
		public static event Func<CBLocation, bool> shouldDisplayInterstitial;
		public static event Action<CBLocation> didDisplayInterstitial;
		// More apps
		public static event Action<CBLocation, CBImpressionError> didFailToLoadMoreApps;
		public static event Action<CBLocation> didDismissMoreApps;
		public static event Action<CBLocation> didCloseMoreApps;
		public static event Action<CBLocation> didClickMoreApps;
		public static event Action<CBLocation> didCacheMoreApps;
		public static event Func<CBLocation, bool> shouldDisplayMoreApps;
		public static event Action<CBLocation> didDisplayMoreApps;
		// Clicks
		public static event Action<CBLocation, CBImpressionError> didFailToRecordClick;
		// Rewarded videos
		public static event Action<CBLocation> didDisplayRewardedVideo;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static event Action<CBLocation> didDismissRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo;
		public static event Action<CBLocation> didClickRewardedVideo;
		public static event Action<CBLocation> didCacheRewardedVideo;
		public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		// In-play
		public static event Action<CBLocation> didCacheInPlay;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInPlay;
		public static event Action didPauseClickForConfirmation;
		public static event Action<CBLocation> willDisplayVideo;

		/// <summary>
		/// The real SDK fetches a video over the network and later raises didCacheRewardedVideo
		/// when one arrives; here the failure handler runs inside this call, before it returns, and
		/// didCacheRewardedVideo is never raised.
		/// </summary>
		public static void cacheRewardedVideo(CBLocation location)
		{
			Console.WriteLine("Chartboost: cache rewarded video at " + location + ": no ad found");
			RaiseFailToLoadRewardedVideo(location, CBImpressionError.NoAdFound);
		}

		/// <summary>
		/// The real SDK would raise didDisplayRewardedVideo and, once the video is watched,
		/// didCompleteRewardedVideo; here only RaiseCompleteRewardedVideo raises the latter.
		/// </summary>
		public static void showRewardedVideo(CBLocation location)
		{
			Console.WriteLine("Chartboost: show rewarded video at " + location + ": no ad found");
			RaiseFailToLoadRewardedVideo(location, CBImpressionError.NoAdFound);
		}

		static void RaiseFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
		{
			if (didFailToLoadRewardedVideo != null)
				didFailToLoadRewardedVideo(location, error);
		}

		/// <summary>For tests only: a rewarded video watched to its end.</summary>
		public static void RaiseCompleteRewardedVideo(CBLocation location, int reward)
		{
			if (didCompleteRewardedVideo != null)
				didCompleteRewardedVideo(location, reward);
		}
	}
}
