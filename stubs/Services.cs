// Plain stand-ins for the phone's other services: Flurry analytics, the Google Play billing plug-in
// (it answers unpaid: every purchase ends in purchaseFailedEvent) and the Facebook SDK (sign-in and
// posting, answering at the next frame as the network would). Each prints what it is asked.
using System;
using System.Collections.Generic;
using UnityEngine;

public class FlurryAgent
{
    static FlurryAgent instance;
    public static FlurryAgent Instance => instance ?? (instance = new FlurryAgent());
    public void onStartSession(string apiKey) => Debug.Log("[flurry] session start " + apiKey);
    public void logEvent(string eventName) => Debug.Log("[flurry] event " + eventName);
    public void onEndSession() => Debug.Log("[flurry] session end");
}

public class GooglePurchase
{
    public string productId { get; set; }
    public override string ToString() => "purchase " + productId;
}

public class GoogleSkuInfo
{
    public string productId { get; set; }
}

public static class GoogleIABManager
{
    public static event Action billingSupportedEvent;
    public static event Action<string> billingNotSupportedEvent;
    public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
    public static event Action<string> queryInventoryFailedEvent;
    public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
    public static event Action<GooglePurchase> purchaseSucceededEvent;
    public static event Action<string> purchaseFailedEvent;
    public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
    public static event Action<string> consumePurchaseFailedEvent;

    internal static void PurchaseFailed(string error) => purchaseFailedEvent?.Invoke(error);
    internal static void ConsumeFailed(string error) => consumePurchaseFailedEvent?.Invoke(error);
}

public static class GoogleIAB
{
    public static void init(string publicKey) => Debug.Log("[billing] init");
    public static void purchaseProduct(string sku)
    {
        Debug.Log("[billing] purchase " + sku);
        GoogleIABManager.PurchaseFailed("unpaid: " + sku);
    }
    public static void consumeProduct(string sku)
    {
        Debug.Log("[billing] consume " + sku);
        GoogleIABManager.ConsumeFailed("not owned: " + sku);
    }
}

public class FBResult
{
    public FBResult(string text, string error) { Text = text; Error = error; }
    public string Text { get; }
    public string Error { get; }
}

public delegate void InitDelegate();
public delegate void HideUnityDelegate(bool isGameShown);
public delegate void FacebookDelegate(FBResult result);

namespace Facebook
{
    public enum HttpMethod { GET, POST, DELETE }
}

public static class FB
{
    public static bool IsLoggedIn { get; private set; }

    public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
    {
        Debug.Log("[facebook] init");
        Engine.Later(() => onInitComplete());
    }

    public static void Login(string scope, FacebookDelegate callback)
    {
        IsLoggedIn = true;
        Debug.Log("[facebook] login " + scope);
        Engine.Later(() => callback(new FBResult("logged in", null)));
    }

    public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback, WWWForm form)
    {
        var sent = new List<string>();
        foreach (var f in form.fields) sent.Add(f.Key + (f.Value is byte[] b ? "=" + b.Length + " bytes" : "=" + f.Value));
        Debug.Log("[facebook] " + method + " " + query + " " + string.Join("; ", sent));
        Engine.Later(() => callback(new FBResult("posted to " + query, null)));
    }

    public static void Logout()
    {
        IsLoggedIn = false;
        Debug.Log("[facebook] logout");
    }
}
