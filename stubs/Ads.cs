// Plain stand-ins for the phone's ad services (AdMob through GoogleMobileAds, Chartboost, Heyzap):
// there is no ad network here, so each prints what it is asked to do.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string id;
        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            id = adUnitId;
            Debug.Log("[admob] banner created " + adUnitId + " at " + position);
        }
        public void LoadAd(AdRequest request) => Debug.Log("[admob] banner load " + id);
        public void Show() => Debug.Log("[admob] banner show " + id);
        public void Hide() => Debug.Log("[admob] banner hide " + id);
    }

    public class InterstitialAd
    {
        readonly string id;
        public InterstitialAd(string adUnitId) { id = adUnitId; }
        public void LoadAd(AdRequest request) => Debug.Log("[admob] interstitial load " + id);
        public void Show() => Debug.Log("[admob] interstitial show " + id);
        public void Destroy() => Debug.Log("[admob] interstitial destroy " + id);
    }
}

namespace GoogleMobileAds.Common
{
    // The scripts import this namespace; nothing in it is called.
    internal static class Namespace { }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public static readonly CBLocation Default = new CBLocation("Default");
        public override string ToString() => name;
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location) => Debug.Log("[chartboost] cache interstitial " + location);
        public static void showInterstitial(CBLocation location) => Debug.Log("[chartboost] show interstitial " + location);
    }
}

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;
    public static void start(string publisherId, int options) => Debug.Log("[heyzap] start " + publisherId);
}

public static class HZInterstitialAd
{
    public static void show(string tag) => Debug.Log("[heyzap] show interstitial " + tag);
}
