// Stand-in for the AdMob Android plug-in and the ad service behind it: each call prints one line
// and keeps the banner's state. Not the plug-in's code.
using System;

public enum AdMobAndroidAd { SmartBanner }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	/// <summary>The banner as the phone shows it.</summary>
	public static string banner = "none";
	static string kind;

	public static void init(string publisherId) => Console.WriteLine("ads: init " + publisherId);

	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		kind = type + " at " + placement;
		Show(kind + ", shown");
	}

	public static void hideBanner(bool shouldHide) => Show(kind + (shouldHide ? ", hidden" : ", shown"));

	public static void destroyBanner() => Show("none");

	static void Show(string state) => Console.WriteLine("ads: banner " + (banner = state));
}
