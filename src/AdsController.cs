/*
 * Copies the ad network keys set on this component into the shared AdsHandler singleton when the
 * scene starts, and runs its SDK setup only once, using FirstTimeFlag on the singleton so a
 * reloaded scene does not initialize again. The static methods are what other scripts call to show
 * ads. Two of them rotate between networks using flag pairs kept on the singleton, so the rotation
 * carries on across scenes.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdsController : MonoBehaviour
{
    public string AdmobBanner   = string.Empty;
    public string AdmobIntstl   = string.Empty;
    public string LbAlert       = string.Empty;
    public string LbIntstl      = string.Empty;
    public string Flurry        = string.Empty;
    public string HeyzapPubId   = string.Empty;

    void Start()
    {
        // Keys must be copied before InitializeAds runs, since it reads them to decide which
        // networks to start.
        AdsHandler.Instance.lcAdmobBanner   = AdmobBanner;
        AdsHandler.Instance.lcAdmobIntstl   = AdmobIntstl;
        AdsHandler.Instance.lcLbAlert       = LbAlert;
        AdsHandler.Instance.lcLbIntstl      = LbIntstl;
        AdsHandler.Instance.lcFlurry        = Flurry;
        AdsHandler.Instance.lcHeyzapPubId   = HeyzapPubId;
        if (AdsHandler.Instance.FirstTimeFlag==false)
        {
            AdsHandler.Instance.InitializeAds();
            AdsHandler.Instance.FirstTimeFlag=true;
        }
        
    }
    /// <summary>
    /// Cycles every three calls, starting from both flags false: the first call only sets
    /// FirstSceneAdsFlag, the second shows a Leadbolt interstitial and sets the shuffle flag, and
    /// the third shows Chartboost and clears both flags, back to the start.
    /// </summary>
    public static void showChartboostAndLeadboltManually()
    {
        if (AdsHandler.Instance.FirstSceneAdsFlag == true)
        {
            if (AdsHandler.Instance.FirstSceneAdsShuffle == false)
            {
                AdsHandler.Instance.ShowLeadboltInterstitial();
                AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
            }
            else
            {
                AdsHandler.Instance.ShowChartboost();
                AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
                AdsHandler.Instance.FirstSceneAdsShuffle = !AdsHandler.Instance.FirstSceneAdsShuffle;
            }
        }
        else
        {
            AdsHandler.Instance.FirstSceneAdsFlag = !AdsHandler.Instance.FirstSceneAdsFlag;
        }
    }

    /// <summary>
    /// Shows Heyzap on every second call; the AdMob interstitial is reloaded at the same time so it
    /// is ready for a later show.
    /// </summary>
    public static void ShowHeyzapManually()
    {
        if (AdsHandler.Instance.HeyzapAdsFlag == true)
        {
            Debug.Log("SHOW HEYZAP ********");
            AdsHandler.Instance.ShowHeyzApp();

            AdsHandler.Instance.InitializeAdmobInterstitial();
            AdsHandler.Instance.HeyzapAdsFlag = !AdsHandler.Instance.HeyzapAdsFlag;
        }
        else 
        {
            AdsHandler.Instance.HeyzapAdsFlag = !AdsHandler.Instance.HeyzapAdsFlag;
        }
    }

    public static void ShowAdmobManullay()
    {
        Debug.Log("SHOW ADMOB INTERSTITIAL ********");
        AdsHandler.Instance.ShowAdmobInterstitial();
    }

    public static void ShowChartboostManually()
    {
        Debug.Log("SHOW CHARTBOOST INTERSTITIAL ********");
        AdsHandler.Instance.ShowChartboost();
    }

    public static void showAdmobAndHeyzapManually()
    {
        if (AdsHandler.Instance.LastSceneAdsFlag == true)
        {
            if (AdsHandler.Instance.LastSceneAdsShuffle == false)
            {
                // This is the same three-call cycle as showChartboostAndLeadboltManually; the
                // AdMob interstitial is loaded here, one call before the call that shows it.
                AdsHandler.Instance.InitializeAdmobInterstitial();
                AdsHandler.Instance.ShowHeyzApp();
                AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
            }
            else
            {
                AdsHandler.Instance.ShowAdmobInterstitial();
                AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
                AdsHandler.Instance.LastSceneAdsShuffle = !AdsHandler.Instance.LastSceneAdsShuffle;
            }
        }
        else
        {
            AdsHandler.Instance.LastSceneAdsFlag = !AdsHandler.Instance.LastSceneAdsFlag;
        }
    }

    public static void showLeadboltAlertManually()
    {
        AdsHandler.Instance.ShowLeadboltAlert();
    }
}
