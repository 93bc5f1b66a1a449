/*
 * Stand-ins for the ad services. Unity Ads is not rebuilt: it is ready once initialized, and
 * showing an ad only prints that one was shown. AdRequest and AdSize are empty so the Google
 * Mobile Ads interfaces compile; nothing in the game calls them.
 */
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId) => initialized = true;

        public static bool IsReady() => initialized;

        public static void Show() => Console.WriteLine("ad shown");
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }
}
