// Stand-in for the Heyzap SDK (HeyzapAds, HZInterstitialAd): no ad network here. Once started, a
// show prints one line where the real SDK would show an interstitial.
using System;

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;
    internal static string publisherId;

    public static void start(string publisher_id, int options)
    {
        publisherId = publisher_id;
    }
}

public static class HZInterstitialAd
{
    public static void show(string tag)
    {
        Console.WriteLine(HeyzapAds.publisherId == null
            ? "ad: Heyzap was not started; cannot show an interstitial"
            : "ad: Heyzap interstitial shown at " + tag);
    }
}
