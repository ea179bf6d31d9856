// Stand-in for the AdColony SDK: no ad network here. Configure names the zones; a video shows in
// the first of them and prints one line where the real SDK would play it.
using System;

public static class AdColony
{
    private static string[] zones;

    public static void Configure(string app_version, string app_id, params string[] zone_ids)
    {
        zones = zone_ids;
    }

    public static void ShowVideoAd()
    {
        Console.WriteLine(zones == null || zones.Length == 0
            ? "ad: AdColony was not configured; cannot show a video"
            : "ad: AdColony video shown in zone " + zones[0]);
    }
}
