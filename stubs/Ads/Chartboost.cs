// Stand-in for the Chartboost SDK (ChartboostSDK.CBExternal, Chartboost, CBLocation): no ad network
// here. A cache call makes an ad ready at its location; once initialised, a show prints one line
// and uses up the ad cached there.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static CBLocation Default = new CBLocation("Default");
        private readonly string name;

        private CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class CBExternal
    {
        private static bool initialised;
        internal static HashSet<string> interstitials = new HashSet<string>();
        private static HashSet<string> moreApps = new HashSet<string>();

        public static void init()
        {
            initialised = true;
        }

        public static void cacheInterstitial(CBLocation location)
        {
            interstitials.Add(location.ToString());
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return interstitials.Contains(location.ToString());
        }

        public static void cacheMoreApps(CBLocation location)
        {
            moreApps.Add(location.ToString());
        }

        public static bool hasMoreApps(CBLocation location)
        {
            return moreApps.Contains(location.ToString());
        }

        public static void showMoreApps(CBLocation location)
        {
            Show(moreApps, "more-games page", location);
        }

        /// <summary>Shows an ad, using up the one cached at that location if there is one.</summary>
        internal static void Show(HashSet<string> cached, string what, CBLocation location)
        {
            if (!initialised)
            {
                Console.WriteLine("ad: Chartboost was not initialised; cannot show the " + what);
                return;
            }
            cached.Remove(location.ToString());
            Console.WriteLine("ad: Chartboost " + what + " shown at " + location);
        }
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location)
        {
            CBExternal.Show(CBExternal.interstitials, "interstitial", location);
        }
    }
}
