// Stand-in for the Chartboost ad SDK: no ad network is reached; a shown interstitial is written to standard output.
namespace ChartboostSDK
{
    public enum CBLocation
    {
        Default
    }

    public static class Chartboost
    {
        static string appId;
        static readonly HashSet<CBLocation> cached = new();

        public static void CreateWithAppId(string appId, string appSignature) =>
            Chartboost.appId = string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(appSignature) ? null : appId;

        public static bool isInitialized() => appId != null;

        public static void cacheInterstitial(CBLocation location)
        {
            if (isInitialized())
                cached.Add(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            if (cached.Remove(location))
                Console.WriteLine("Chartboost interstitial shown for " + appId);
        }
    }
}
