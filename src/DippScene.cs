/*
 * Animates three nuggets that the player taps one at a time, each driven along a fixed path by
 * chained iTween moves and then parked in its own slot. A press handler stores the nugget in
 * GameManager.Instance.Nugget and arms NuggetDone. Update sees the nugget rise past a y threshold
 * and starts the postFallnugget chain. Start1 blocks presses until that chain ends, and Goodjob
 * counts parked nuggets so Update can show the completion effects after the third.
 */
using UnityEngine;

public class DippScene : MonoBehaviour {

	GameObject Nugget1, Nugget2, Nugget3;
	bool Nugget1b, Nugget2b, Nugget3b;
	tk2dSprite SelectNugget;
	public tk2dSpriteCollectionData collection;
	/// <summary>
	/// Start1 gates the three press handlers: Update clears it when a nugget's path begins and
	/// postFallnuggetend sets it again, so no nugget can be pressed while another is on its path.
	/// </summary>
	bool NuggetDone = true, Start1 = true;


	tk2dSprite _CuttSprite;
	tk2dSprite _CuttSprite1;
	tk2dSprite _CuttSprite2;

	/// <summary>
	/// Incremented by Goodjob after each parking move; Update shows the completion effects when it
	/// reaches 3.
	/// </summary>
	int nuggetcounter = 0;

	GameObject GreatJob;
	GameObject Sparkle;

	ParticleSystem SparkelParticalSystem;
	/// <summary>
	/// Cleared once the completion effects start, so Update runs them a single time rather than on
	/// every frame while the counter stays at 3.
	/// </summary>
	bool done = true;
	GameObject Forward;


	void Start () 
	{
		Nugget1 = GameObject.Find ("Nugget1");
		Nugget2 = GameObject.Find ("Nugget2");
		Nugget3 = GameObject.Find ("Nugget3");

		Utils.ZoomInOutModifier (Nugget1, 0.5f, 1.1f, 1.1f, 0);
		Utils.ZoomInOutModifier (Nugget2, 0.5f, 1.1f, 1.1f, 0);
		Utils.ZoomInOutModifier (Nugget3, 0.5f, 1.1f, 1.1f, 0);

		GreatJob = GameObject.Find("GreatJob");
		Sparkle = GameObject.Find ("Nugget");

		Forward = GameObject.Find ("Forward");

		_CuttSprite = Nugget1.GetComponent<tk2dSprite> ();
		_CuttSprite1 = Nugget2.GetComponent<tk2dSprite> ();
		_CuttSprite2 = Nugget3.GetComponent<tk2dSprite> ();

		Forward.SetActive (false);

		SparkelParticalSystem = Sparkle.GetComponent<ParticleSystem>();
		// Order 45 draws the sparkle in front of the nuggets, whose orders in this scene range
		// from 3 to 5.
		SparkelParticalSystem.transform.renderer.sortingOrder = 45;

		// All three ids come from the first nugget's collection. The flags are checked in
		// sequence, so if more than one is set, the last matching sprite is the one left showing.
		if (GameManager.Instance.b_firstshapeselect == true ) {
			_CuttSprite.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_egg_2"));
			_CuttSprite1.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_egg_2"));
			_CuttSprite2.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_egg_2"));
		}		

		if (GameManager.Instance.b_secondshapeselect == true ) {
			_CuttSprite.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_egg_1"));			
			_CuttSprite1.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_egg_1"));
			_CuttSprite2.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_egg_1"));
		}
		
		if (GameManager.Instance.b_thirdshapeselect == true ) {					
			_CuttSprite.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_egg_3"));
			_CuttSprite1.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_egg_3"));
			_CuttSprite2.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_egg_3"));
		}
	}

	void Update () 
	{
		if (Application.platform == RuntimePlatform.Android) {
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel(6);
			}
		}		

		if(GameManager.Instance.Nugget != null)
		{		
			// The press tween heads for y 0.647, so this turns true once the nugget climbs above y
			// -0.49. Clearing NuggetDone below stops it retriggering on later frames.
			if(GameManager.Instance.Nugget.transform.position.y > -0.4898559f && GameManager.Instance.NuggetDone == true )
			{
				Debug.Log("Inside the condtion");
				iTween.Stop(GameManager.Instance.Nugget);

				GameManager.Instance.Nugget.transform.position = new Vector2(1.341851f,0.5938753f);

				// The tween targets the point the nugget was just snapped to, so it acts as a 0.5
				// second pause before onComplete sends postFallnugget to this object.
				iTween.MoveTo(GameManager.Instance.Nugget, iTween.Hash("x", 1.341851f, "y", 0.5938753f, "time",0.5f,"onComplete", "postFallnugget", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
				Start1 = false;
				GameManager.Instance.NuggetDone = false;

				// Removes the Drag component so that script no longer acts on the nugget while it
				// follows the path.
				Destroy(GameManager.Instance.Nugget.GetComponent<Drag>());
			}
		}

		if(nuggetcounter == 3 && done)
		{
			iTween.MoveTo(GameObject.Find ("GreatJob"),iTween.Hash("y",-1.063561f,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce));

			SparkelParticalSystem.Play();
			Forward.SetActive(true);

			GameObject.Find ("NuggetSound").audio.Play();

			done = false;
		}
	}

	/// <summary>
	/// postFallnugget through postFallnugget6 form one chain in which each tween's onComplete names
	/// the next method, so renaming any of them stops the sequence. The path dips from y 0.594 to
	/// -0.033 and back, crosses to x -0.963, then drops to about y -0.2.
	/// </summary>
	public void postFallnugget()
	{
		GameManager.Instance.Nugget.renderer.sortingOrder = 3;
	
		iTween.MoveTo(GameManager.Instance.Nugget, iTween.Hash("x", 1.382291f, "y", -0.03293519f, "time",0.5f,"onComplete", "postFallnugget2", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));

	}

	public void postFallnugget2()
	{
		iTween.MoveTo(GameManager.Instance.Nugget, iTween.Hash("x", 1.382291f, "y",0.5938753f, "time",0.5f,"onComplete", "postFallnugget3", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
	}

	public void postFallnugget3()
	{
		GameManager.Instance.Nugget.renderer.sortingOrder = 4;

		iTween.MoveTo(GameManager.Instance.Nugget, iTween.Hash("x", -0.9631938f, "y", 0.5938752f, "time",0.5f,"onComplete", "postFallnugget4", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
	}

	public void postFallnugget4()
	{
		iTween.MoveTo(GameManager.Instance.Nugget, iTween.Hash("x", -0.9631938f, "y", -0.1968898f, "time",0.5f,"onComplete", "postFallnugget5", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
	}

	public void postFallnugget5()
	{
		GameManager.Instance.Nugget.renderer.sortingOrder = 4;

		iTween.MoveTo(GameManager.Instance.Nugget, iTween.Hash("x", -0.9631938f, "y",  -0.2f, "time",0.5f,"onComplete", "postFallnugget6", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
	}

	public void postFallnugget6()
	{
		// Switches to the matching after_ sprite from the public collection field; as in Start, a
		// later flag overrides an earlier one.
		if(GameManager.Instance.b_firstshapeselect == true)
		{
			SelectNugget = GameManager.Instance.Nugget.GetComponent<tk2dSprite>();
			SelectNugget.Collection = collection;
			SelectNugget.SetSprite( SelectNugget.Collection.GetSpriteIdByName("after_2"));
			GameManager.Instance.Nugget.renderer.sortingOrder =5;
		}

		if(GameManager.Instance.b_secondshapeselect == true)
		{
			SelectNugget = GameManager.Instance.Nugget.GetComponent<tk2dSprite>();
			SelectNugget.Collection = collection;
			SelectNugget.SetSprite( SelectNugget.Collection.GetSpriteIdByName("after_1"));
			GameManager.Instance.Nugget.renderer.sortingOrder =5;
		}
		
		if(GameManager.Instance.b_thirdshapeselect == true)
		{
			SelectNugget = GameManager.Instance.Nugget.GetComponent<tk2dSprite>();
			SelectNugget.Collection = collection;
			SelectNugget.SetSprite( SelectNugget.Collection.GetSpriteIdByName("after_3"));
			GameManager.Instance.Nugget.renderer.sortingOrder =5;
		}

		iTween.MoveTo(GameManager.Instance.Nugget, iTween.Hash("x", -0.9631938f, "y",  0.5938752f, "time",0.5f,"onComplete", "postFallnuggetend", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
	}
	public void postFallnuggetend()
	{
		// Start1 is set before the parking move, so another nugget can be pressed while this one
		// slides into its slot.
		Start1 = true;
		// The slot is chosen by comparing the current nugget with each one found by name, and
		// Goodjob then counts it. A nugget matching none of the three is not moved and never
		// counted.
		if(GameManager.Instance.Nugget == GameObject.Find("Nugget1"))		
			iTween.MoveTo(GameManager.Instance.Nugget, iTween.Hash("x", -0.885381f,"y",-1.916082f,"time",0.5f,"onComplete", "Goodjob", "onCompleteTarget", gameObject));

		if(GameManager.Instance.Nugget == GameObject.Find("Nugget2"))		
			iTween.MoveTo(GameManager.Instance.Nugget, iTween.Hash("x",0.1597094f,"y",-1.89367f,"time",0.5f,"onComplete", "Goodjob", "onCompleteTarget", gameObject));

		if(GameManager.Instance.Nugget == GameObject.Find("Nugget3"))	
			iTween.MoveTo(GameManager.Instance.Nugget, iTween.Hash("x",1.213642f,"y",-1.874726f,"time",0.5f,"onComplete", "Goodjob", "onCompleteTarget", gameObject));

	}

	/// <summary>
	/// Each press handler removes its nugget's tk2dButton, tweens the nugget for 1 second toward
	/// (1.445, 0.647), and sets NuggetDone so Update can catch it crossing y -0.49.
	/// </summary>
	public void Nugget1press()
	{
		if (Start1 == true) {
			GameObject.Find ("BtnPress").audio.Play ();

			Destroy(Nugget1.GetComponent<tk2dButton> ());
			iTween.Stop(Nugget1);
			iTween.MoveTo(Nugget1,iTween.Hash("x",1.445363f,"y",0.6469948f,"time",1f));
			GameManager.Instance.Nugget = GameObject.Find("Nugget1");
			GameManager.Instance.NuggetDone = true;
		}
	}

	public void Nugget2press()
	{
		if (Start1 == true) {
			GameObject.Find ("BtnPress").audio.Play ();

			Destroy(Nugget2.GetComponent<tk2dButton> ());
			iTween.Stop(Nugget2);
			iTween.MoveTo(Nugget2,iTween.Hash("x",1.445363f,"y",0.6469948f,"time",1f));
			GameManager.Instance.Nugget = GameObject.Find("Nugget2");
			GameManager.Instance.NuggetDone = true;
		}
	}

	public void Nugget3press()
	{
		if (Start1 == true) {
			GameObject.Find ("BtnPress").audio.Play ();

			Destroy(Nugget3.GetComponent<tk2dButton> ());
			iTween.Stop(Nugget3);
			iTween.MoveTo(Nugget3,iTween.Hash("x",1.445363f,"y",0.6469948f,"time",1f));
			GameManager.Instance.Nugget = GameObject.Find("Nugget3");
			GameManager.Instance.NuggetDone = true;
		}
	}

	/// <summary>
	/// Called by the parking tween's onComplete.
	/// </summary>
	public void Goodjob()
	{
		nuggetcounter++;
	}

	public void Frwrdbtnup()
	{
		Application.LoadLevel(7);
	}

	public void Bckbtnup()
	{
		Application.LoadLevel(6);
	}
}
