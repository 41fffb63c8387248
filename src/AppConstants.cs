/*
 * Collects the game's shared string constants in one place: dialog item names, store product ids,
 * values for the FLURRY_ constants, a first-run flag name and lock-state keys for plates, sauces,
 * juices and salads. Each lock group pairs a prefix with fifteen full keys numbered 1 to 15.
 * Nothing here runs. Callers read the values by class name, and changing any string changes what
 * every caller compares against or sends.
 */
using UnityEngine;

/// <summary>
/// Every member is a const, which C# makes implicitly static, so values are read as
/// AppConstants.NAME without attaching this component to an object. Const values are copied into
/// the code that uses them at compile time, so a changed value reaches only callers rebuilt against
/// it.
/// </summary>
public class AppConstants : MonoBehaviour
{
		/// <summary>
		/// C# string equality is case-sensitive, so these values must be used exactly as written,
		/// with their mixed capitals such as "Plate" beside "border".
		/// </summary>
		public const string DIALOG_ITEM_PLATE = "Plate";
		public const string DIALOG_ITEM_KETCHUP = "Ketchup";
		public const string DIALOG_ITEM_DRINK = "Drink";
		public const string DIALOG_ITEM_SALAD = "Salad";
		/// <summary>
		/// A value need not match its constant's name: DIALOG_ITEM_SPANT holds "Pants", so callers
		/// should use the constant rather than a retyped string.
		/// </summary>
		public const string DIALOG_ITEM_SPANT = "Pants";
		public const string DIALOG_ITEM_BORDER = "border";
		public const string DIALOG_ITEM_Neckless = "Neckels";
		public const string DIALOG_ITEM_BLUSH = "blush";
		public const string DIALOG_ITEM_LIPSTIC = "lipstic";
		public const string DIALOG_ITEM_EYESHADE = "eyeshade";
		public const string DIALOG_ITEM_MASCARA = "mascara";
		public const string DIALOG_ITEM_TEXTURE = "texture";
		public const string DIALOG_ITEM_Earing = "Earings";
		public const string DIALOG_ITEM_FRAME = "frame";
		public const string DIALOG_ITEM_BACKGROUND = "background";
		public const string KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		public const string IS_FIRST_TIME = "isFirstTime";
		// Facebook
		public const string FACEBOOK_TEXT = "Hey kids! Here is our new kitchen game Nuggets Maker. A very exciting kitchen adventure for boys and girls. Isn't it exciting? So download it now for free and enjoy!\nhttps://play.google.com/store/apps/details?id=com.zalvozo.nugget.maker";
		
		
		// Store
		public const string STORE_UNLOCK_ALL 	= "wp_unlock_all";
		/// <summary>
		/// Store product ids are whole strings whose prefixes differ, so each must be used as
		/// written rather than built from a shared prefix.
		/// </summary>
		public const string STORE_UNLOCK_PLATE  = "nm_unlock_plate";
		public const string STORE_UNLOCK_SAUCE 	= "nm_unlock_sauce";
		public const string STORE_UNLOCK_SALAD  = "nm_unlock_salad";
		public const string STORE_UNLOCK_JUICE  = "nm_unlock_juice";
		public const string REMOVE_ADS			= "remove_ads";
		
		
		/// <summary>
		/// FLURRY_ values form a separate set from the STORE_ ids, even for the same unlock:
		/// FLURRY_UNLOCK_PLATES is "wp_unlock_plates" while STORE_UNLOCK_PLATE is
		/// "nm_unlock_plate", so a change to one set does not carry over to the other.
		/// </summary>
		public const string FLURRY_STORE 			= "Store";
		public const string FLURRY_UNLOCK_ALL 	= "unlock_all";
		public const string FLURRY_UNLOCK_PLATES  = "wp_unlock_plates";
		public const string FLURRY_UNLOCK_SAUCES  = "wp_unlock_sauces";
		public const string FLURRY_UNLOCK_SALAD  = "wp_unlock_salad";
		public const string FLURRY_UNLOCK_JUICES  = "wp_unlock_juice";
		
		public const string FLURRY_MOREFUN  	= "MoreFun";
		
		public const string FLURRY_CAPTURE  	= "Capture";
		public const string FLURRY_REPLAY  		= "Replay";
		
		public const string FLURRY_FACEBOOK  	= "facebook";
		public const string FLURRY_FACEBOOK_PAGE_LIKE  = "Zalvozo Page Like";
		
		public const string FLURRY_HOME  = "home";
		public const string FLURRY_PALLETE  = "pallete";
		
		public const string FLURRY_RESET = "Reset";
		
		//Unlock Plate keys.......................
		public const string CHECK_PLATE_UNLOCK_STATE = "PLATE_";
		/// <summary>
		/// Each plate key is CHECK_PLATE_UNLOCK_STATE followed by the number and "_LOCKED", so for
		/// 7 that gives "PLATE_7_LOCKED". Numbers run from 1 to 15, and a key for 16 could be built
		/// the same way but has no constant here.
		/// </summary>
		public const string PLATE_1_LOCKED = "PLATE_1_LOCKED";
		public const string PLATE_2_LOCKED = "PLATE_2_LOCKED";
		public const string PLATE_3_LOCKED = "PLATE_3_LOCKED";
		public const string PLATE_4_LOCKED = "PLATE_4_LOCKED";
		public const string PLATE_5_LOCKED = "PLATE_5_LOCKED";
		public const string PLATE_6_LOCKED = "PLATE_6_LOCKED";
		public const string PLATE_7_LOCKED = "PLATE_7_LOCKED";
		public const string PLATE_8_LOCKED = "PLATE_8_LOCKED";
		public const string PLATE_9_LOCKED = "PLATE_9_LOCKED";
		public const string PLATE_10_LOCKED = "PLATE_10_LOCKED";
		public const string PLATE_11_LOCKED = "PLATE_11_LOCKED";
		public const string PLATE_12_LOCKED = "PLATE_12_LOCKED";
		public const string PLATE_13_LOCKED = "PLATE_13_LOCKED";
		public const string PLATE_14_LOCKED = "PLATE_14_LOCKED";
		public const string PLATE_15_LOCKED = "PLATE_15_LOCKED";
		
		
		//Unlock Sauces keys........................
		public const string CHECK_SAUCE_UNLOCK_STATE = "SAUCE_";
		/// <summary>
		/// Sauce keys follow the same pattern of prefix, number and "_LOCKED", using
		/// CHECK_SAUCE_UNLOCK_STATE, numbered 1 to 15.
		/// </summary>
		public const string SAUCE_1_LOCKED = "SAUCE_1_LOCKED";
		public const string SAUCE_2_LOCKED = "SAUCE_2_LOCKED";
		public const string SAUCE_3_LOCKED = "SAUCE_3_LOCKED";
		public const string SAUCE_4_LOCKED = "SAUCE_4_LOCKED";
		public const string SAUCE_5_LOCKED = "SAUCE_5_LOCKED";
		public const string SAUCE_6_LOCKED = "SAUCE_6_LOCKED";
		public const string SAUCE_7_LOCKED = "SAUCE_7_LOCKED";
		public const string SAUCE_8_LOCKED = "SAUCE_8_LOCKED";
		public const string SAUCE_9_LOCKED = "SAUCE_9_LOCKED";
		public const string SAUCE_10_LOCKED = "SAUCE_10_LOCKED";
		public const string SAUCE_11_LOCKED = "SAUCE_11_LOCKED";
		public const string SAUCE_12_LOCKED = "SAUCE_12_LOCKED";
		public const string SAUCE_13_LOCKED = "SAUCE_13_LOCKED";
		public const string SAUCE_14_LOCKED = "SAUCE_14_LOCKED";
		public const string SAUCE_15_LOCKED = "SAUCE_15_LOCKED";
		
		//Unlock Juice keys........................
		public const string CHECK_JUICE_UNLOCK_STATE = "JUICE_";
		/// <summary>
		/// Juice keys follow the same pattern with CHECK_JUICE_UNLOCK_STATE, numbered 1 to 15.
		/// </summary>
		public const string JUICE_1_LOCKED = "JUICE_1_LOCKED";
		public const string JUICE_2_LOCKED = "JUICE_2_LOCKED";
		public const string JUICE_3_LOCKED = "JUICE_3_LOCKED";
		public const string JUICE_4_LOCKED = "JUICE_4_LOCKED";
		public const string JUICE_5_LOCKED = "JUICE_5_LOCKED";
		public const string JUICE_6_LOCKED = "JUICE_6_LOCKED";
		public const string JUICE_7_LOCKED = "JUICE_7_LOCKED";
		public const string JUICE_8_LOCKED = "JUICE_8_LOCKED";
		public const string JUICE_9_LOCKED = "JUICE_9_LOCKED";
		public const string JUICE_10_LOCKED = "JUICE_10_LOCKED";
		public const string JUICE_11_LOCKED = "JUICE_11_LOCKED";
		public const string JUICE_12_LOCKED = "JUICE_12_LOCKED";
		public const string JUICE_13_LOCKED = "JUICE_13_LOCKED";
		public const string JUICE_14_LOCKED = "JUICE_14_LOCKED";
		public const string JUICE_15_LOCKED = "JUICE_15_LOCKED";
		
		//Unlock Salad keys........................
		public const string CHECK_SALAD_UNLOCK_STATE = "SALAD_";
		/// <summary>
		/// Salad keys follow the same pattern with CHECK_SALAD_UNLOCK_STATE, numbered 1 to 15.
		/// </summary>
		public const string SALAD_1_LOCKED = "SALAD_1_LOCKED";
		public const string SALAD_2_LOCKED = "SALAD_2_LOCKED";
		public const string SALAD_3_LOCKED = "SALAD_3_LOCKED";
		public const string SALAD_4_LOCKED = "SALAD_4_LOCKED";
		public const string SALAD_5_LOCKED = "SALAD_5_LOCKED";
		public const string SALAD_6_LOCKED = "SALAD_6_LOCKED";
		public const string SALAD_7_LOCKED = "SALAD_7_LOCKED";
		public const string SALAD_8_LOCKED = "SALAD_8_LOCKED";
		public const string SALAD_9_LOCKED = "SALAD_9_LOCKED";
		public const string SALAD_10_LOCKED = "SALAD_10_LOCKED";
		public const string SALAD_11_LOCKED = "SALAD_11_LOCKED";
		public const string SALAD_12_LOCKED = "SALAD_12_LOCKED";
		public const string SALAD_13_LOCKED = "SALAD_13_LOCKED";
		public const string SALAD_14_LOCKED = "SALAD_14_LOCKED";
		public const string SALAD_15_LOCKED = "SALAD_15_LOCKED";
		
		//Rating Session Key.......................
		public const string RATING_DIALOG = "rating_dialog";
}
