/*
 * Lazily created singleton that holds the ad keys, the live AdMob banner and interstitial, the
 * rotation flags and the Android bridge objects that the scene scripts share. InitializeAds starts
 * each network whose key is set, while Chartboost caching and the Android bridge lookup run
 * regardless. Leadbolt ads go through a Java object that loadAndroidNative fetches again before
 * each show, and callers reload AdMob interstitials after each show.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdsHandler
{
    private static AdsHandler instance;
    public int ShowAdCounter=0;   
    public bool FirstTimeFlag=false;
    /// <summary>
    /// Null until AdsController.Start copies its keys in; an empty or null key makes InitializeAds
    /// skip that network.
    /// </summary>
    public string lcAdmobBanner = null;
    public string lcAdmobIntstl = null;
    public string lcLbAlert     = null;
    public string lcLbIntstl    = null;
    public string lcFlurry      = null;
    public string lcHeyzapPubId = null;

    /// <summary>
    /// Alternation state read and flipped by AdsController; keeping it on the singleton preserves
    /// it across scene loads.
    /// </summary>
    public bool FirstSceneAdsShuffle    = false;
    public bool FirstSceneAdsFlag       = false;
    public bool LastSceneAdsShuffle     = false;
    public bool LastSceneAdsFlag        = false;
    public bool HeyzapAdsFlag           = false;

    private BannerView banner;
    public InterstitialAd interstitial;
    public bool AdmobAdsFlag        = true;

    public AndroidJavaClass adTest;
    public AndroidJavaObject _adTestObj;
    public AndroidJavaObject obj;

    private AdsHandler(){}

    /// <summary>
    /// Creates the handler on first access and returns the same object afterwards, so its fields
    /// outlive every scene.
    /// </summary>
    public static AdsHandler Instance
    {
        get
        {
            if (instance==null)
            {
                instance = new AdsHandler();
            }
            return instance;
        }
    }
    void Start () 
    {
        
    }
    
    void Update () 
    {
        
    }

    #region COMMON AND INITIALIZATION
    public void InitializeAds()
    {
        //Initialzieation of Heyzap
        if (string.IsNullOrEmpty(lcHeyzapPubId) == false)
        { InitialzieHeyzap(); }

        //Initialzieation of Chartboost
        InitializeChartboost();

        //Initialzieation of Admob Banner
        if (string.IsNullOrEmpty(lcAdmobBanner) == false)
        { InitializeAdmobBanner(); }

        //Initialzieation of Admob Interstitial
        if (string.IsNullOrEmpty(lcAdmobIntstl) == false)
        { InitializeAdmobInterstitial(); }

        //Initialzieation of Android Native
        loadAndroidNative();

        //Initialzieation of Flurry
        if (string.IsNullOrEmpty(lcFlurry) == false)
        { InitializeFlurry(); }
    }
    #endregion
    
    #region HEYZAP ADS
    private void InitialzieHeyzap()
    {
        HeyzapAds.start(lcHeyzapPubId, HeyzapAds.FLAG_NO_OPTIONS);
    }

    public void ShowHeyzApp()
    {
        HZInterstitialAd.show("default");
    }
    #endregion
    
    #region CHARTBOOST
    private void InitializeChartboost()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
    }

    public void ShowChartboost()
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }
    #endregion
    
    #region GOOGLE Admob 
    public void InitializeAdmobBanner()
    {
        banner = new BannerView(lcAdmobBanner, AdSize.Banner, AdPosition.Top);
        // Load a banner ad.
        banner.LoadAd(createAdRequest());
        banner.Show();
    }

    public void InitializeAdmobInterstitial()
    {
        // Destroys and replaces any earlier interstitial. An AdMob interstitial shows only once, so
        // callers reload after each show.
        if (interstitial != null) interstitial.Destroy();
        interstitial = new InterstitialAd(lcAdmobIntstl);
        // Load an interstitial ad.
        interstitial.LoadAd(createAdRequest());
    }

    public void ShowAdmobInterstitial()
    {
        // Shows whatever the most recent InitializeAdmobInterstitial loaded, so that call must
        // have run first.
        interstitial.Show();
    }

    /// <summary>
    /// Builds an empty request with no targeting each time a banner or interstitial loads.
    /// </summary>
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder().Build();
    }

    public void VisibleAdmob()
    {
        // banner stays null when no banner key was set at InitializeAds, so show and hide then do
        // nothing.
        if (banner != null)
        {
            banner.Show();
        }
    }
    public void HideAdmob()
    {
        if (banner != null)
        {
            banner.Hide();
        }
    }

    #endregion
    
    #region FLURRY ANALYTICS
    private void InitializeFlurry()
    {
        FlurryAgent.Instance.onStartSession(lcFlurry);
    }

    #endregion
    
    #region LEAD BOLT
    public void ShowLeadboltAlert()
    {
        loadAndroidNative();
        obj.Call("showAlert", lcLbAlert);
    }

    public void ShowLeadboltInterstitial()
    {
        loadAndroidNative();
        obj.Call("showLeadBoltInterstitial", lcLbIntstl);
    }

    #endregion
    
    #region ANDROID NATIVE
    /// <summary>
    /// Looks up the Java class, calls its static instance method, then reads its static _instance
    /// field into obj, which the Leadbolt calls use; this works only on Android.
    /// </summary>
    public void loadAndroidNative()
    {
        Debug.Log("LOAD ECLIPSE JAR FILE");
        adTest = new AndroidJavaClass("com.plum.androidlib.AdsClass");
        _adTestObj = adTest.CallStatic<AndroidJavaObject>("instance");
        obj = adTest.GetStatic<AndroidJavaObject>("_instance");
    }
    /// <summary>
    /// Opens a store developer page through the system URL handler.
    /// </summary>
    public void LoadPlumMoreFun()
    {               
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
    }

    public void LoadZalvozoMoreFun() {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games+Studio");
    }
    #endregion
}
