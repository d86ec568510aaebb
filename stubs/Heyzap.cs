// Stand-in for the Heyzap ad SDK (Heyzap): each call prints one line naming itself; no ad network
// answers here, so no interstitial is ever available and nothing is shown.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void Start(string publisherId, int options) => Console.WriteLine("HeyzapAds.Start " + publisherId);
    }

    public static class HZIncentivizedAd
    {
        public static void Fetch() => Console.WriteLine("HZIncentivizedAd.Fetch");
    }

    public class HZBannerShowOptions
    {
        public const string POSITION_TOP = "top";
        public string Position;
    }

    public static class HZBannerAd
    {
        public static void ShowWithOptions(HZBannerShowOptions options) => Console.WriteLine("HZBannerAd.ShowWithOptions " + options.Position);
    }

    public static class HZInterstitialAd
    {
        public static bool IsAvailable()
        {
            Console.WriteLine("HZInterstitialAd.IsAvailable false");
            return false;
        }

        public static void Show() => Console.WriteLine("HZInterstitialAd.Show");
    }
}
