// Stand-in for the AdMob Android plugin: prints banner and interstitial calls; no ads are shown.
using System;

/// <summary>Banner sizes.</summary>
public enum AdMobAndroidAd
{
	SMART_BANNER
}

/// <summary>Where a banner sits on the screen.</summary>
public enum AdMobAdPlacement
{
	BOTTOM_LEFT,
	BOTTOM_CENTER,
	MIDDLE_CENTER
}

/// <summary>An interstitial is ready after a request and used up when displayed.</summary>
public static class AdMobAndroid
{
	static bool interstitialReady;
	static bool bannerShown;

	/// <summary>Whether a banner is up (created and not destroyed since).</summary>
	public static bool IsBannerShown { get { return bannerShown; } }

	public static void setTestDevices(string[] devices)
	{
		Console.WriteLine("AdMob: test devices " + (devices == null ? "none" : string.Join(", ", devices)));
	}

	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		bannerShown = true;
		Console.WriteLine("AdMob: banner " + type + " at " + placement + " (" + adUnitId + ")");
	}

	public static void destroyBanner()
	{
		bannerShown = false;
		Console.WriteLine("AdMob: banner destroyed");
	}

	public static void requestInterstital(string adUnitId)
	{
		interstitialReady = true;
		Console.WriteLine("AdMob: interstitial requested (" + adUnitId + ")");
	}

	public static bool isInterstitalReady()
	{
		return interstitialReady;
	}

	public static void displayInterstital()
	{
		if (interstitialReady)
		{
			interstitialReady = false;
			Console.WriteLine("AdMob: interstitial displayed");
		}
		else
			Console.WriteLine("AdMob: no interstitial ready to display");
	}
}
