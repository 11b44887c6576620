// Stand-in for Heyzap's interstitial ads (outside ad service; Heyzap can't be had here).
namespace Heyzap
{
    public static class HZInterstitialAd
    {
        // Stand-in only: how many interstitials have been shown, for a test to read.
        public static int StandInShown { get; private set; }

        static void ResetStatics() { StandInShown = 0; }

        public static void Show() { StandInShown++; System.Console.WriteLine("ad: interstitial shown"); }
    }
}
