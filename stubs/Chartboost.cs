// Stand-in for the Chartboost ad SDK (ChartboostSDK): each call prints one line naming itself;
// no ad is cached or shown.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
        public override string ToString() => "Default";
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location) => Console.WriteLine("Chartboost.cacheInterstitial " + location);
        public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost.showInterstitial " + location);
    }

    public static class CBExternal
    {
        public static void cacheInterstitial(CBLocation location) => Console.WriteLine("CBExternal.cacheInterstitial " + location);
        public static void showInterstitial(CBLocation location) => Console.WriteLine("CBExternal.showInterstitial " + location);
    }
}
