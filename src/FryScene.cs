/*
 * Drives a pan scene in which the oven button must be pressed before three nuggets can be tapped
 * into the pan, after which a per-frame countdown swaps their sprites and moves them out.
 * OvenButtonUp sets ovenbtnpress, which all three press handlers require. Each press counts toward
 * nuggercounter and starts a tween that Update cuts short, snapping the nugget to its pan spot.
 * The third press starts the bubble particles; while they play, Update drains boilcounter and,
 * once it runs low, runs the completion block.
 */
using UnityEngine;

public class FryScene : MonoBehaviour {

	GameObject Nugget1, Nugget2, Nugget3;
	/// <summary>
	/// ovenbtnpress unlocks the nugget press handlers; pressbtn asks Update to apply the nugget
	/// modifiers once, on the next frame.
	/// </summary>
	bool pressbtn,ovenbtnpress;
	GameObject OvenButton;
	tk2dSprite SelectNuggetboil;
	public tk2dSpriteCollectionData collection;
	GameObject BubblePartical, FirePartical;
	
	tk2dSprite _CuttSprite;
	tk2dSprite _CuttSprite1;
	tk2dSprite _CuttSprite2;

	/// <summary>
	/// Drops by 0.005 each frame while bubbles play, so starting from 1.0 it falls below 0.1 after
	/// about 180 frames, roughly three seconds at 60 frames per second.
	/// </summary>
	float boilcounter = 1.0f;

	/// <summary>
	/// Each NuggetNdone flag stays true until that nugget is snapped into the pan; Buttondone and
	/// boildone make their Update blocks run only once.
	/// </summary>
	bool Nugget1done = true, Nugget2done = true, Nugget3done = true, Buttondone = true,boildone = true;

	int nuggercounter = 0;
	GameObject GreatJob;
	GameObject Sparkle;
	
	ParticleSystem SparkelParticalSystem;

	bool counter = true;

	GameObject Forward;

	void Start () 
	{		
		// The hand tweens to y -2.77 on a repeating loop until OvenButtonUp stops it and hides it.
		iTween.MoveTo(GameObject.Find("IndicationHand"),iTween.Hash("y",-2.769311f,"loopType",iTween.LoopType.loop));

		Nugget1 = GameObject.Find ("Nuggetboil1");
		Nugget2 = GameObject.Find ("Nuggetboil2");
		Nugget3 = GameObject.Find ("Nuggetboil3");	
		OvenButton = GameObject.Find ("OvenButton");
		BubblePartical = GameObject.Find ("BubbleParticalSystem");
		FirePartical = GameObject.Find ("SmokeParticalSytem");
		GreatJob = GameObject.Find("GreatJob");
		Sparkle = GameObject.Find ("Nugget");

		Forward = GameObject.Find ("Forward");

		Utils.ZoomInOutModifier (OvenButton, 0.5f, 1.1f, 1.1f, 0);

		BubblePartical.GetComponent<ParticleSystem> ();
		// Smoke at order 30 draws behind bubbles at 35. Both start stopped: the smoke begins in
		// OvenButtonUp and the bubbles after the third nugget press.
		BubblePartical.renderer.sortingOrder =35;
		FirePartical.GetComponent<ParticleSystem> ();
		FirePartical.renderer.sortingOrder = 30;

		BubblePartical.particleSystem.Stop ();
		FirePartical.particleSystem.Stop ();

		Forward.SetActive (false);

		_CuttSprite = Nugget1.GetComponent<tk2dSprite>();
		_CuttSprite1 = Nugget2.GetComponent<tk2dSprite>();
		_CuttSprite2 = Nugget3.GetComponent<tk2dSprite>();
		
		// The before_ ids come from the first nugget's collection, and a later flag overrides an
		// earlier one.
		if (GameManager.Instance.b_firstshapeselect == true ) {
			_CuttSprite.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("before_2"));
			_CuttSprite1.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("before_2"));
			_CuttSprite2.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("before_2"));
		}		
		
		if (GameManager.Instance.b_secondshapeselect == true ) {
			_CuttSprite.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("before_1"));			
			_CuttSprite1.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("before_1"));
			_CuttSprite2.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("before_1"));
		}
		
		if (GameManager.Instance.b_thirdshapeselect == true ) {					
			_CuttSprite.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("before_3"));
			_CuttSprite1.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("before_3"));
			_CuttSprite2.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("before_3"));
		}

		SparkelParticalSystem = Sparkle.GetComponent<ParticleSystem>();
		SparkelParticalSystem.transform.renderer.sortingOrder = 45;
	}

	void Update () 
	{	
		if (Application.platform == RuntimePlatform.Android) {
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel(8);
			}
		}		
		
		if (nuggercounter == 3 && counter) 
		{
			BubblePartical.particleSystem.Play ();
			counter = false;
		}

		if (pressbtn) 
		{
			Utils.ZoomInOutModifier (Nugget1, 0.5f, 1.1f, 1.1f, 0);
			Utils.ZoomInOutModifier (Nugget2, 0.5f, 1.1f, 1.1f, 0);
			Utils.ZoomInOutModifier (Nugget3, 0.5f, 1.1f, 1.1f, 0);
			pressbtn = false;
		}

		
		// Press tweens aim below y -0.98, so each nugget is stopped partway and snapped to its own
		// spot. For example, Nugget1 heads for (-0.03, -1.43) but ends at (-0.03, -2.40), and
		// Nugget3 shares that target yet lands at (0.66, -1.71).
		if (Nugget1.transform.position.y < -0.9812014f && Nugget1done)
		{	
			iTween.Stop(Nugget1);
			Nugget1.transform.position = new Vector2(-0.03437901f,-2.39646f);
			Nugget1done = false;
		}
		
		if (Nugget2.transform.position.y < -0.9812014f && Nugget2done)
		{	
			iTween.Stop(Nugget2);
			Nugget2.transform.position = new Vector2(-0.5283675f,-1.753155f);
			Nugget2done = false;
		}
		
		if (Nugget3.transform.position.y < -0.9812014f && Nugget3done )
		{	
			iTween.Stop(Nugget3);
			Nugget3.transform.position = new Vector2(0.6640009f, -1.708809f);
			Nugget3done = false;			
		}
		
		// Once all three have landed, the pan sound starts if it is not already playing and the
		// oven button modifier is applied again, a single time because Buttondone is then cleared.
		if (Nugget1done == false && Nugget2done == false && Nugget3done == false && Buttondone)
		{
			if(GameObject.Find ("NuggetInPan").audio.isPlaying == false)
			{
				GameObject.Find ("NuggetInPan").audio.Play();
			}

			Utils.ZoomInOutModifier (OvenButton, 0.5f, 1.1f, 1.1f, 0);		
			Buttondone = false;
		}

		if (BubblePartical.particleSystem.isPlaying && boildone) {
			boilcounter -= 0.005f;

			if (boilcounter < 0.1) {

				// Order 5 is set first, but each matching shape branch raises the same renderer to
				// 7, so 5 remains only when no shape flag is set.
				Nugget1.renderer.sortingOrder = 5;
				Nugget2.renderer.sortingOrder = 5;
				Nugget3.renderer.sortingOrder = 5;

				// Swaps to the after_ ids from the public collection field; when several flags are
				// set, the third shape wins.
				if (GameManager.Instance.b_firstshapeselect == true) {
					SelectNuggetboil = Nugget1.GetComponent<tk2dSprite> ();
					SelectNuggetboil.Collection = collection;
					SelectNuggetboil.SetSprite (SelectNuggetboil.Collection.GetSpriteIdByName ("after_2"));
					SelectNuggetboil.renderer.sortingOrder = 7;

					SelectNuggetboil = Nugget2.GetComponent<tk2dSprite> ();
					SelectNuggetboil.Collection = collection;
					SelectNuggetboil.SetSprite (SelectNuggetboil.Collection.GetSpriteIdByName ("after_2"));
					SelectNuggetboil.renderer.sortingOrder = 7;

					SelectNuggetboil = Nugget3.GetComponent<tk2dSprite> ();
					SelectNuggetboil.Collection = collection;
					SelectNuggetboil.SetSprite (SelectNuggetboil.Collection.GetSpriteIdByName ("after_2"));
					SelectNuggetboil.renderer.sortingOrder = 7;
				}
				
				if (GameManager.Instance.b_secondshapeselect == true) {
					SelectNuggetboil = Nugget1.GetComponent<tk2dSprite> ();
					SelectNuggetboil.Collection = collection;
					SelectNuggetboil.SetSprite (SelectNuggetboil.Collection.GetSpriteIdByName ("after_1"));
					SelectNuggetboil.renderer.sortingOrder = 7;
					
					SelectNuggetboil = Nugget2.GetComponent<tk2dSprite> ();
					SelectNuggetboil.Collection = collection;
					SelectNuggetboil.SetSprite (SelectNuggetboil.Collection.GetSpriteIdByName ("after_1"));
					SelectNuggetboil.renderer.sortingOrder = 7;
					
					SelectNuggetboil = Nugget3.GetComponent<tk2dSprite> ();
					SelectNuggetboil.Collection = collection;
					SelectNuggetboil.SetSprite (SelectNuggetboil.Collection.GetSpriteIdByName ("after_1"));
					SelectNuggetboil.renderer.sortingOrder = 7;
				}
					
				if (GameManager.Instance.b_thirdshapeselect == true) {
					SelectNuggetboil = Nugget1.GetComponent<tk2dSprite> ();
					SelectNuggetboil.Collection = collection;
					SelectNuggetboil.SetSprite (SelectNuggetboil.Collection.GetSpriteIdByName ("after_3"));
					SelectNuggetboil.renderer.sortingOrder = 7;
					
					SelectNuggetboil = Nugget2.GetComponent<tk2dSprite> ();
					SelectNuggetboil.Collection = collection;
					SelectNuggetboil.SetSprite (SelectNuggetboil.Collection.GetSpriteIdByName ("after_3"));
					SelectNuggetboil.renderer.sortingOrder = 7;
					
					SelectNuggetboil = Nugget3.GetComponent<tk2dSprite> ();
					SelectNuggetboil.Collection = collection;
					SelectNuggetboil.SetSprite (SelectNuggetboil.Collection.GetSpriteIdByName ("after_3"));
					SelectNuggetboil.renderer.sortingOrder = 7;
				}
						
				boildone = false;
				iTween.MoveTo(Nugget1,iTween.Hash("x",-0.7551731f,"y", 0.386409f,"time",0.5f));
				iTween.MoveTo(Nugget2,iTween.Hash("x",0.01398468f,"y",-0.002132475f,"time",0.5f));
				iTween.MoveTo(Nugget3,iTween.Hash("x", 0.8344545f,"y",0.3831204f,"time",0.5f));
				BubblePartical.particleSystem.Stop();
				FirePartical.particleSystem.Stop();
						
				// GreatJob bounces in, the sparkle plays, and the done sound replaces the pan and
				// heat sounds before Forward is shown.
				iTween.MoveTo(GameObject.Find("GreatJob"),iTween.Hash("y",-1.063561f,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce));
				
				SparkelParticalSystem.Play();
						
				GameObject.Find ("NuggetSound").audio.Play();

				GameObject.Find ("NuggetInPan").audio.Stop();

				GameObject.Find ("heatsound").audio.Stop();

				Forward.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Rotates the knob to -90 degrees and removes its tk2dButton. It unlocks nugget presses and
	/// starts the fire particles and the heat sound, which the completion block later stops.
	/// </summary>
	public void OvenButtonUp()
	{
		GameObject.Find ("BtnPress").audio.Play ();
		GameObject.Find ("heatsound").audio.Play ();
		iTween.Stop(GameObject.Find("IndicationHand"));
		GameObject.Find("IndicationHand").SetActive(false);
		ovenbtnpress = true;		
		pressbtn = true;
		iTween.RotateTo (OvenButton, iTween.Hash ("z", -90f, "speed", 80f, "time", 0.5f));
		Destroy (OvenButton.GetComponent<tk2dButton> ());
		FirePartical.particleSystem.Play ();
	}
	/// <summary>
	/// Ignored until OvenButtonUp has run. Each press counts toward the three that start the
	/// bubbles and tweens the nugget toward the pan for 1 second, where Update snaps it in place.
	/// </summary>
	public void Nugget1press()
	{
		if (ovenbtnpress) {
			GameObject.Find ("BtnPress").audio.Play ();
			nuggercounter++;
			Destroy (Nugget1.GetComponent<tk2dButton> ());
			iTween.Stop (Nugget1);			
			iTween.MoveTo (Nugget1, iTween.Hash ("x", -0.03437901f, "y", -1.432151f, "time", 1f));
		}
	}
	
	public void Nugget2press()
	{
		if (ovenbtnpress) {
			GameObject.Find ("BtnPress").audio.Play ();
			nuggercounter++;
			Destroy (Nugget2.GetComponent<tk2dButton> ());
			iTween.Stop (Nugget2);			
			iTween.MoveTo (Nugget2, iTween.Hash ("x", -0.03437901f, "y", -1.753155f, "time", 1f));
		}
	}
	
	public void Nugget3press()
	{
		if (ovenbtnpress) {
			GameObject.Find ("BtnPress").audio.Play ();
			nuggercounter++;
			Destroy (Nugget3.GetComponent<tk2dButton> ());
			iTween.Stop (Nugget3);
			iTween.MoveTo (Nugget3, iTween.Hash ("x", -0.03437901f, "y", -1.432151f, "time", 1f));
		}
	}
	
	public void Frwrdbtnup()
	{
		Application.LoadLevel(9);
	}
	
	public void Bckbtnup()
	{
		Application.LoadLevel(8);
	}
}
