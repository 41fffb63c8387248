/*
 * Runs the character pick screen. On start it plays the music, slides the three choice buttons in
 * one after another and shows an AdMob interstitial, with banner and ad calls made only while the
 * remove_ads preference reads true, which is also its value when unset. Picking a character stores
 * it as one of three 0/1 values on GameManager and plays a sparkle, and Update moves to level 3
 * once the sparkle has died out.
 */
using UnityEngine;

public class CharacterSelection : MonoBehaviour {

	private GameObject Ingamesound;
	private GameObject Btnclick;

	private ParticleSystem SparkelParticalSystem;
	private GameObject Sparkle;

	private bool chezdone;
	private bool chickendone;
	private bool vagetabledone;


	// Use this for initialization
	void Start () 
	{
        if (PlayerPrefsX.GetBool("remove_ads", true) == true)
        {
            AdsHandler.Instance.VisibleAdmob();
        }

		GameManager.Instance.i_SelectedCharacter=1;
		Ingamesound=GameObject.Find("InGameMusic");
		Btnclick=GameObject.Find("BtnPress");
		Ingamesound.audio.Play();

		// move to character

		iTween.MoveTo(GameObject.Find("Selectchez"), iTween.Hash("x", 0.03856492f, "y", -0.8181391f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f, "oncomplete", "selectchicken", "oncompletetarget", gameObject));

		Sparkle = GameObject.Find("Nugget");
        SparkelParticalSystem = Sparkle.GetComponent<ParticleSystem>();
        // Sorting order 20 draws the sparkle above sprites with a lower order.
        SparkelParticalSystem.renderer.sortingOrder = 20;

        //Ads Code
        GameManager.Instance.addcounter++;  
        if (PlayerPrefsX.GetBool("remove_ads", true) == true)
        {
           AdsController.ShowAdmobManullay();
        }
	}

	void Selectchez()
	{
        if (PlayerPrefsX.GetBool("remove_ads", true) == true)
        {
            // Reloads the interstitial for a later show and hides the banner before the scene
            // changes.
            AdsHandler.Instance.InitializeAdmobInterstitial();
            AdsHandler.Instance.HideAdmob();
        }
		GameObject.Find("BtnPress").audio.Play();
        chezdone = true;
		GameManager.Instance.i_selectchez=1;
		GameManager.Instance.i_selectchicken=0;
		GameManager.Instance.i_selectvag=0;
		Sparkle.particleSystem.Play();
	}
	void Selectchicken()
	{
        if (PlayerPrefsX.GetBool("remove_ads", true) == true)
        {
            AdsHandler.Instance.InitializeAdmobInterstitial();
            AdsHandler.Instance.HideAdmob();
        }

        chickendone = true;
		GameObject.Find("BtnPress").audio.Play();
		
		GameManager.Instance.i_selectchez=0;
		GameManager.Instance.i_selectchicken=1;
		GameManager.Instance.i_selectvag=0;
		Sparkle.particleSystem.Play();
	}
	void Selectvagetable()
	{
        if (PlayerPrefsX.GetBool("remove_ads", true) == true)
        {
            AdsHandler.Instance.InitializeAdmobInterstitial();
            AdsHandler.Instance.HideAdmob();
        }

        vagetabledone = true;
        Btnclick.audio.Play();
		GameManager.Instance.i_selectchez=0;
		GameManager.Instance.i_selectchicken=0;
		GameManager.Instance.i_selectvag=1;
		Sparkle.particleSystem.Play();

        AdsHandler.Instance.HideAdmob();
	}

	void backbtnUp()
	{
        if (PlayerPrefsX.GetBool("remove_ads", true) == true)
        {
            AdsHandler.Instance.InitializeAdmobInterstitial();
        }
		GameObject.Find("BtnPress").audio.Play();
		// back to selection
		Destroy(Ingamesound);
		Application.LoadLevel(1);
	}

	// Update is called once per frame
	void Update () 
	{
        // Each done flag is set just before the sparkle plays, so this waits until the particles
        // finish. The flags are cleared first so the level load does not fire again in later
        // frames.
        if (chezdone==true && Sparkle.particleSystem.IsAlive()==false || chickendone==true && Sparkle.particleSystem.IsAlive()==false || vagetabledone==true && Sparkle.particleSystem.IsAlive()==false )
		{
            chezdone = false;

            chickendone = false;

            vagetabledone = false;
			Application.LoadLevel(3);
		}

		if (Application.platform == RuntimePlatform.Android ) 
		{
			if(Input.GetKeyDown(KeyCode.Escape)==true) 
			{
                // Escape on Android does the same as backbtnUp: it drops the music object and
                // returns to level 1.
                Destroy(Ingamesound);
                Application.LoadLevel(1);
			}
		}
	}

	/// <summary>
	/// iTween calls this and selectVagtable by their string names through oncomplete, so renaming
	/// either breaks the chain of button slides.
	/// </summary>
	public void selectchicken()
	{
		iTween.MoveTo(GameObject.Find("SelectChicken"), iTween.Hash("x", 1.465965f, "y", -1.945548f, "easeType", iTween.EaseType.easeOutBounce, "time", 0.5f, "oncomplete", "selectVagtable", "oncompletetarget", gameObject));
	}

	public void selectVagtable()
	{
		iTween.MoveTo(GameObject.Find("SelectVagetable"), iTween.Hash("x", -1.240684f, "y", -1.947011f, "easeType", iTween.EaseType.easeOutBounce, "time", 0.5f));
	}

}
