/*
 * Keeps a single ad manager alive across scene loads and starts AppLovin and Chartboost when it
 * wakes. Chartboost gets the Amazon or Android ID/key pair and caches a default-location
 * interstitial. Each show method displays an ad if ready, otherwise re-runs that SDK's
 * initialization.
 */
using UnityEngine;
using ChartboostSDK;
using TMPro;

public class AdScriptManager : MonoBehaviour {

    public string applovinKey;
    public string AndroidChartboostID;
    public string AndroidChartboostKey;
    public string AmazonChartboostID;
    public string AmazonChartboostKey;
    public bool Amazon;
    /// <summary>
    /// Set by the first instance to wake; later copies destroy themselves.
    /// </summary>
    public static AdScriptManager Instance;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
            // Stops a duplicate from initializing the SDKs again.
            return;
        }
        DontDestroyOnLoad(gameObject);
        //Applovin
        AppLovinInitializeSdk();
        //Chartboost
        ChartboostInitializeSdk();
    }
    // applovin
    public void AppLovinInitializeSdk()
    {
        AppLovin.SetSdkKey(applovinKey);
        AppLovin.InitializeSdk();
    }

    //  chart boost
    public void ChartboostInitializeSdk()
    {
        if (Amazon)
        {
            SetLoadAmazonAndroidAdsChartboost(AmazonChartboostID, AmazonChartboostKey);
        }
        else
        {
            SetLoadAmazonAndroidAdsChartboost(AndroidChartboostID, AndroidChartboostKey);
        }
    }
    // set up and preload Amazon / Android ads
    void SetLoadAmazonAndroidAdsChartboost(string chartboostID, string chartboostKey)
    {
        Chartboost.CreateWithAppId(chartboostID, chartboostKey);
        Chartboost.cacheInterstitial(CBLocation.Default);
    }


    /// <summary>
    /// True only when a preloaded interstitial was shown; false means nothing showed and the SDK
    /// was initialized again.
    /// </summary>
    public bool ShowAdsApplovin()
    {
        if (AppLovin.HasPreloadedInterstitial(null))
        {
            AppLovin.ShowInterstitial();
            return true;
        }
        else
        {
            AppLovin.InitializeSdk();
            return false;
        }
    }

    public void ShowChartboostAds()
    {
        if (Chartboost.isInitialized())
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
        else
        {
            // Re-creates Chartboost and caches an ad instead, so nothing shows on this call.
            ChartboostInitializeSdk();
        }
    }
}
