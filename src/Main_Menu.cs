/*
 * Drives the main menu screen. Start may show ads and shows the rating dialog once per enabled
 * flag when the launch counter is a multiple of three. It then caches scene objects and records
 * scene 1 as the scene to return to. Button handlers play a click sound, log analytics events,
 * load levels or animate the title. OnEnable and OnDisable pair up the Google billing
 * subscriptions, so a purchased or restored "remove_ads" product calls Utils.removeAds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Main_Menu : MonoBehaviour
{
		
		GameObject Sparkle;
		GameObject Btnclick;
		GameObject Open;
		GameObject close;
		GameObject BowlGreen;
		ParticleSystem SparkelParticalSystem;
	
		void Start ()
		{
		// The default is true, so ads show unless "remove_ads" has been stored as false.
		if(PlayerPrefsX.GetBool("remove_ads",true))
		{
		AdsHandler.Instance.VisibleAdmob();
		}
		// we are checking the value of an game manager if it is true then we will show the rate us dialog once..
		if(GameManager.Instance.EnableRateUs==true){
		// The flag is cleared before the counter test, so it is consumed even when the dialog is
		// not shown this time.
		GameManager.Instance.EnableRateUs=false;
		
		// SplashScene adds one to this counter on each launch. A counter of 3 or 6 gives remainder
		// 0 and shows the dialog, while 4 or 5 skip it.
		if(PlayerPrefs.GetInt("rating_dialog",0)%3==0){
		ShowRateUsDialog();
		}
		}
				Sparkle = GameObject.Find ("Nuggets");
				Btnclick = GameObject.Find ("BtnPress");
				Open = GameObject.Find ("Open");
				close=GameObject.Find ("Close");
				// Open must be found before it is hidden, because GameObject.Find returns only
				// active objects.
				Open.SetActive (false);
		
				// The store's back and cross buttons load GameManager.Instance.i_SceneNo, so
				// setting it to 1 returns them here. StoreSound plays its music only when the
				// value is 1.
				GameManager.Instance.i_SceneNo=1;
		
		
		
		SparkelParticalSystem=Sparkle.GetComponent<ParticleSystem>();
		// A sorting order of 20 draws the sparkle particles above sprites with lower orders.
		SparkelParticalSystem.transform.renderer.sortingOrder=20;
		if(PlayerPrefsX.GetBool("remove_ads",true)){
		AdsController.ShowHeyzapManually();
		}
				
		
		}


		void Update ()
		{
				if (Application.platform == RuntimePlatform.Android) {
						// On Android the back key raises KeyCode.Escape. Instead of quitting at
						// once, it asks the native object to show an alert, and exitGame below
						// does the quitting.
						if (Input.GetKeyDown (KeyCode.Escape)) {

						AdsHandler.Instance.loadAndroidNative ();
						AdsHandler.Instance.obj.Call ("showAlert", "exitGame", "MainMenu", "Are you sure you want to exit ?");
				return;
						}
				}
		}

	

public void store_btn ()
		{
				GameObject.Find ("BtnPress").audio.Play ();
				FlurryAgent.Instance.logEvent ("Store");
				Application.LoadLevel (5);



        
		}
		public void morefun_btn ()
		{
		    GameObject.Find ("BtnPress").audio.Play();
		    
		    AdsHandler.Instance.LoadZalvozoMoreFun();
		    FlurryAgent.Instance.logEvent ("MoreFun");
		}

      public void exitGame(string message)
       {
	     Debug.Log("inside the exitGame");
	     Application.Quit();
       }

	
// when we click on the title the title will rotate itself..
	public void TitleClick()
	{
		// Rotates the title to 70 degrees on y in 0.1 s, then iTween calls RotateBack on this
		// object.
		iTween.RotateTo(GameObject.Find("Title"),iTween.Hash("time",0.1f,"y",70f,"easeType",iTween.EaseType.linear,"oncomplete","RotateBack","oncompletetarget",this.gameObject));
	}
	
	//once the users rotate the title this function will play the sparkle and the rotate the title back to its place..
	public void RotateBack()
	{
		// Bounces the title back to 0 over one second. The sparkle is played at the start of that
		// return, not after it.
		iTween.RotateTo(GameObject.Find("Title"),iTween.Hash("time",1.0f,"y",0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Sparkle1","oncompletetarget",this.gameObject));
		SparkelParticalSystem.Play();
	} 
	
     public void PlayBtnUp ()
		{
				GameObject.Find ("BtnPress").audio.Play ();
				Btnclick.audio.Play ();
				Open.SetActive (true);
				close.SetActive (false);
				Application.LoadLevel (2);
				
				
		}
	
	// This function is called to call the rateus dialog box..
	public void ShowRateUsDialog()
	{
		// Slides the rating dialog to a fixed position with a bounce. destroyDialog resets it by
		// moving it to another fixed position rather than destroying it.
		iTween.MoveTo(GameObject.Find("RatingDialog"),iTween.Hash("position",new Vector3(-0.1140528f,0.607101f,0),"easeType",iTween.EaseType.easeOutBounce,"time",1.0f,"oncompletetarget",this.gameObject));	
	}
	
		public void destroyDialog()
		{
			GameObject.Find("RatingDialog").transform.position=new Vector2(-4.400219f,0.9095561f);
		}


		
		public void RemoveAds()
		{
				// The outcome arrives later through purchaseSucceededEvent or purchaseFailedEvent.
				GoogleIAB.purchaseProduct("remove_ads");
				FlurryAgent.Instance.logEvent ("Remove Ads");
		}
		
		
		//subscribe all the events here
		void OnEnable()
		{
				Debug.Log ("OnEnable called..!");
				
				// initialize the Billing with Public key
				GoogleIAB.init ("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
				
				// Listen to all events for illustration purposes
				GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
				GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
				GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
				GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
				GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
				GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
				GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
				GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
				GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		}



		/// <summary>
		/// These removals must mirror OnEnable one for one. The events belong to GoogleIABManager
		/// itself, so a handler left attached would keep this component referenced after it is
		/// disabled or the scene changes.
		/// </summary>
		void OnDisable()
		{
				Debug.Log ("OnDisable called..!");
				
				// Remove all event handlers
				GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
				GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
				GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
				GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
				GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
				GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
				GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
				GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
				GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		}
		
		void billingSupportedEvent()
		{
				Debug.Log ("**** billingSupportedEvent******");
		}
		
		void billingNotSupportedEvent(string error)
		{
				Debug.Log ("**** billingNotSupportedEvent**** " + error);
		}
		
		
		void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
		{
				Debug.Log (string.Format ("**** queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
			
				// Runs once per sku returned by the query. A "remove_ads" sku reapplies its
				// effect, and a consume request is sent on every pass whether or not the sku
				// matched.
				for (int i = 0; i < skus.Count; i++) {
						Debug.Log ("Sku name-->" + skus [i].productId);
			
						if (skus [i].productId.Equals ("remove_ads")) {
								Utils.removeAds ();
						}
						
						GoogleIAB.consumeProduct("android.test.purchased");
				}
		}
		
		void queryInventoryFailedEvent(string error)
		{
				Debug.Log ("**** queryInventoryFailedEvent: " + error);
		}

		void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
		{
				Debug.Log ("**** purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature);
		}
		
		void purchaseSucceededEvent(GooglePurchase purchase)
		{
				// Applies the same effect as the inventory query, but right when a purchase
				// completes.
				if (purchase.productId.Equals ("remove_ads")) {
						Utils.removeAds ();
				}
		}
		
		void purchaseFailedEvent(string error)
		{
				Debug.Log ("**** purchaseFailedEvent: " + error);
		}
		
		void consumePurchaseSucceededEvent(GooglePurchase purchase)
		{
				Debug.Log ("**** consumePurchaseSucceededEvent: " + purchase);
		}
		

		void consumePurchaseFailedEvent(string error)
		{
				Debug.Log ("**** consumePurchaseFailedEvent: " + error);
		}
		
}
