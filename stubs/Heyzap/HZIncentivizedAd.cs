// Stand-in for Heyzap's rewarded video ads (outside ad service; Heyzap can't be had here).
namespace Heyzap
{
    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);

        static AdDisplayListener listener;
        static bool available;

        static void ResetStatics() { listener = null; available = false; }

        public static void SetDisplayListener(AdDisplayListener l) { listener = l; }
        public static bool IsAvailable() { return available; }

        /// <summary>
        /// This stub makes an ad available at once and calls "available" synchronously, whereas
        /// Heyzap fetches ads over the network and reports back later.
        /// </summary>
        public static void Fetch()
        {
            if (available) return;
            available = true;
            listener?.Invoke("available", "default");
        }

        public static void Show()
        {
            if (!available) { listener?.Invoke("failed", "default"); return; }
            available = false;
            System.Console.WriteLine("ad: rewarded video shown");
            listener?.Invoke("show", "default");
            listener?.Invoke("incentivized_result_complete", "default");
            listener?.Invoke("hide", "default");
        }
    }
}
