using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

/// <summary>
/// Persistent singleton holding one interstitial. LoadAd replaces the ad object and ShowAd only
/// shows it once it has loaded.
/// </summary>
public class adManager : MonoBehaviour
{



    InterstitialAd interstitial;



    BannerView bannerView;
    string adUnitIdAndriod = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    string adUnitIdIOS = "YOUR_INTERSTITIAL_AD_UNIT_ID";


    public static adManager Instance { get; set; }


    public void Start()
    {
    }

    public void Awake()
    {

        // The first instance survives scene loads and becomes Instance. Any later copy destroys
        // its own GameObject, so only one stays alive.
        if (Instance == null)
        {
            //If I am the first instance, make me the Singleton
            DontDestroyOnLoad(gameObject);
            Instance = this;
        }
        else
        {
            //If a Singleton already exists and you find
            //another reference in scene, destroy it!
            if (Instance != this)
                Destroy(gameObject);
        }
    }



    void Update()
    {

    }



    void showBannerAd()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        print("inside banner");
        BannerView bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    public void RequestBanner()
    {
        // These ad units are configured to always serve test ads.
        string adUnitId = "ca-app-pub-3940256099942544/6300978111";

        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }


    public void ShowAd()
    {

        print("addsss");
        // Does nothing if LoadAd was never called or the ad has not finished loading. There is no
        // wait or retry.
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();

        }

    }

    public void LoadAd(bool showOnLoad = true)
    {
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitIdAndriod);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Load the interstitial with the request.
        interstitial.LoadAd(request);
    }
}
