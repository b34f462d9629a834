// Stand-in for the AppLovin ad SDK: no ad network is reached; a shown interstitial is written to standard output.
public static class AppLovin
{
    static string sdkKey;
    static bool preloaded;

    public static void SetSdkKey(string key) => sdkKey = key;

    public static void InitializeSdk() => preloaded = !string.IsNullOrEmpty(sdkKey);

    public static bool HasPreloadedInterstitial(string placement) => preloaded;

    public static void ShowInterstitial()
    {
        preloaded = false;
        Console.WriteLine("AppLovin interstitial shown");
    }
}
