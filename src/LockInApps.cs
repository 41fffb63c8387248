/*
 * Runs once when its object starts and seeds the saved unlock flags on the first run only. The
 * "isFirstTime" key acts as the guard: once it is stored as true, later launches skip the whole
 * block. The block writes four categories of items numbered 1 to 15. Items 1 to 9 are stored as
 * false (unlocked) and items 10 to 15 as true (locked). The unlock methods in Utils later clear
 * the locked ones.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Passing false as the default makes a missing key count as a first run. Once the flag
		// reads 1, this branch never runs again, so changing the defaults below has no effect on
		// an existing install.
		if (!PlayerPrefsX.GetBool ("isFirstTime", false)) {
			// The guard is stored in the same pass as the seeded flags, so every flag in this
			// block is written exactly once per install.
			PlayerPrefsX.SetBool("isFirstTime",true);
			PlayerPrefsX.SetBool ("PLATE_1_LOCKED", false);
			PlayerPrefsX.SetBool ("PLATE_2_LOCKED", false);
			PlayerPrefsX.SetBool ("PLATE_3_LOCKED", false);
			PlayerPrefsX.SetBool ("PLATE_4_LOCKED", false);
			PlayerPrefsX.SetBool ("PLATE_5_LOCKED", false);
			PlayerPrefsX.SetBool ("PLATE_6_LOCKED", false);
			PlayerPrefsX.SetBool ("PLATE_7_LOCKED", false);
			PlayerPrefsX.SetBool ("PLATE_8_LOCKED", false);
			
			PlayerPrefsX.SetBool ("PLATE_9_LOCKED", false);
			// Items 10 to 15 start locked, and each category follows the same 9 unlocked / 6
			// locked split. Utils.unlockPlate, unlockJuice, unlockSauce and unlockSalad set
			// exactly these six keys back to false.
			PlayerPrefsX.SetBool ("PLATE_10_LOCKED", true);
			PlayerPrefsX.SetBool ("PLATE_11_LOCKED", true);
			PlayerPrefsX.SetBool ("PLATE_12_LOCKED", true);
			PlayerPrefsX.SetBool ("PLATE_13_LOCKED", true);
			PlayerPrefsX.SetBool ("PLATE_14_LOCKED", true);
			PlayerPrefsX.SetBool ("PLATE_15_LOCKED", true);
			
			
			PlayerPrefsX.SetBool ("JUICE_1_LOCKED", false);
			PlayerPrefsX.SetBool ("JUICE_2_LOCKED", false);
			PlayerPrefsX.SetBool ("JUICE_3_LOCKED", false);
			PlayerPrefsX.SetBool ("JUICE_4_LOCKED", false);
			PlayerPrefsX.SetBool ("JUICE_5_LOCKED", false);
			PlayerPrefsX.SetBool ("JUICE_6_LOCKED", false);
			PlayerPrefsX.SetBool ("JUICE_7_LOCKED", false);
			PlayerPrefsX.SetBool ("JUICE_8_LOCKED", false);
			PlayerPrefsX.SetBool ("JUICE_9_LOCKED", false);
			PlayerPrefsX.SetBool ("JUICE_10_LOCKED", true);
			PlayerPrefsX.SetBool ("JUICE_11_LOCKED", true);
			PlayerPrefsX.SetBool ("JUICE_12_LOCKED", true);
			PlayerPrefsX.SetBool ("JUICE_13_LOCKED", true);
			PlayerPrefsX.SetBool ("JUICE_14_LOCKED", true);
			PlayerPrefsX.SetBool ("JUICE_15_LOCKED", true);
			
			PlayerPrefsX.SetBool ("SAUCE_1_LOCKED", false);
			PlayerPrefsX.SetBool ("SAUCE_2_LOCKED", false);
			PlayerPrefsX.SetBool ("SAUCE_3_LOCKED", false);
			PlayerPrefsX.SetBool ("SAUCE_4_LOCKED", false);
			PlayerPrefsX.SetBool ("SAUCE_5_LOCKED", false);
			PlayerPrefsX.SetBool ("SAUCE_6_LOCKED", false);
			PlayerPrefsX.SetBool ("SAUCE_7_LOCKED", false);
			PlayerPrefsX.SetBool ("SAUCE_8_LOCKED", false);
			PlayerPrefsX.SetBool ("SAUCE_9_LOCKED", false);
			PlayerPrefsX.SetBool ("SAUCE_10_LOCKED", true);
			PlayerPrefsX.SetBool ("SAUCE_11_LOCKED", true);
			PlayerPrefsX.SetBool ("SAUCE_12_LOCKED", true);
			PlayerPrefsX.SetBool ("SAUCE_13_LOCKED", true);
			PlayerPrefsX.SetBool ("SAUCE_14_LOCKED", true);
			PlayerPrefsX.SetBool ("SAUCE_15_LOCKED", true);
			
			
			PlayerPrefsX.SetBool ("SALAD_1_LOCKED", false);
			PlayerPrefsX.SetBool ("SALAD_2_LOCKED", false);
			PlayerPrefsX.SetBool ("SALAD_3_LOCKED", false);
			PlayerPrefsX.SetBool ("SALAD_4_LOCKED", false);
			PlayerPrefsX.SetBool ("SALAD_5_LOCKED", false);
			PlayerPrefsX.SetBool ("SALAD_6_LOCKED", false);
			PlayerPrefsX.SetBool ("SALAD_7_LOCKED", false);
			PlayerPrefsX.SetBool ("SALAD_8_LOCKED", false);
			PlayerPrefsX.SetBool ("SALAD_9_LOCKED", false);
			PlayerPrefsX.SetBool ("SALAD_10_LOCKED", true);
			PlayerPrefsX.SetBool ("SALAD_11_LOCKED", true);
			PlayerPrefsX.SetBool ("SALAD_12_LOCKED", true);
			PlayerPrefsX.SetBool ("SALAD_13_LOCKED", true);
			PlayerPrefsX.SetBool ("SALAD_14_LOCKED", true);
			PlayerPrefsX.SetBool ("SALAD_15_LOCKED", true);
			// remove_ads is seeded as true. Utils.removeAds is the only code shown that writes it
			// false.
			PlayerPrefsX.SetBool ("remove_ads", true);
			}
	}
	
	
}
