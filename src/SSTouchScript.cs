/*
 * Handles the store screen. The back button returns to the scene number stored in GameManager, and
 * each buy button starts a Google Play purchase for one product id and logs an analytics event.
 * Billing events are subscribed in OnEnable and removed in OnDisable. Both inventory query results
 * and successful purchases map product ids to the matching Utils unlock call, so owned items are
 * applied again whenever the inventory is queried.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class SSTouchScript : MonoBehaviour {
	
	GameObject bgSoundObject ;
	float speed = 10;
	
	bool isDragble = true; 
	
	// Use this for initialization
	void Start () {
		Debug.Log("Store Touch script ..!");	
		
	}
	
	public void backButton (){
		Debug.Log("Back button called ..! ");
		// This returns to whichever scene last set i_SceneNo. Main_Menu sets it to 1, so coming
		// from the menu loads level 1.
		Application.LoadLevel(GameManager.Instance.i_SceneNo);
	}
	
	
	public void Buy_All_ButtonClick (){
		// The analytics event is logged on the click, before the purchase result is known. The
		// unlock only happens in purchaseSucceededEvent.
		GoogleIAB.purchaseProduct("wp_unlock_all");
		FlurryAgent.Instance.logEvent("unlock_all");
	}
	
	public void Buy_Plate_ButtonClick(){
		GoogleIAB.purchaseProduct("nm_unlock_plate");
		// The analytics names differ from the product ids, for example "wp_unlock_plates" for
		// "nm_unlock_plate", so the two cannot be matched by string.
		FlurryAgent.Instance.logEvent("wp_unlock_plates");
	}
	
	
	public void Buy_Sauce_ButtonClick (){
		GoogleIAB.purchaseProduct("nm_unlock_sauce");
		FlurryAgent.Instance.logEvent("wp_unlock_sauces");
	}
	
	
	public void Buy_Salad_ButtonClick (){
		GoogleIAB.purchaseProduct("nm_unlock_salad");
		FlurryAgent.Instance.logEvent("wp_unlock_salad");
	}
	
	public void Buy_Juice_ButtonClick (){
		GoogleIAB.purchaseProduct("nm_unlock_juice");
		FlurryAgent.Instance.logEvent("wp_unlock_juice");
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
	
	
	
	void OnDisable()
	{
		// Every handler added in OnEnable is removed here. Otherwise GoogleIABManager's events
		// would keep calling into this component after it is disabled.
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
		Debug.Log (string.Format("**** queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
		
		
		
		// Each sku is compared with the six known ids in turn, and the first match runs its
		// unlock. Unknown ids run nothing.
		for (int i = 0; i < skus.Count; i++) {
			
			Debug.Log ("Sku name-->" + skus[i].productId);
			
			
			if (skus[i].productId.Equals("wp_unlock_all") ){
				Utils.unlockAll();
			}else if ( skus[i].productId.Equals("nm_unlock_plate") ){
				Utils.unlockPlate();
			}else if ( skus[i].productId.Equals("nm_unlock_sauce") ){
				Utils.unlockSauce();
			}else if ( skus[i].productId.Equals("nm_unlock_juice") ){
				Utils.unlockJuice();
			}else if ( skus[i].productId.Equals("nm_unlock_salad") ){
				Utils.unlockSalad();
			}else if ( skus[i].productId.Equals("remove_ads") ){
				Utils.removeAds ();
			}


			// This consume request is sent once per sku, whatever the sku matched.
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
		// Uses the same id-to-unlock mapping as the inventory handler. Salad is tested before
		// juice here, but the ids are distinct, so the outcome is the same.
		if (purchase.productId.Equals("wp_unlock_all") ){
			Utils.unlockAll();
		}else if ( purchase.productId.Equals("nm_unlock_plate") ){
			Utils.unlockPlate();
		}else if ( purchase.productId.Equals("nm_unlock_sauce") ){
			Utils.unlockSauce();
		}else if ( purchase.productId.Equals("nm_unlock_salad") ){
			Utils.unlockSalad();
		}else if ( purchase.productId.Equals("nm_unlock_juice") ){
			Utils.unlockJuice();
		}else if ( purchase.productId.Equals("remove_ads") ){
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
