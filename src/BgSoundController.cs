/*
 * Keeps one persistent instance: the first to wake becomes Instance and survives scene loads, and
 * any later copy destroys its own object in Awake.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {
	
    private static BgSoundController instance = null;
	
    public static BgSoundController Instance {
        get { return instance; }
    }
	
    private void Awake() {
        if (instance != null && instance != this) {
            Destroy(this.gameObject);
            return;
        } 
		else {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }
}
