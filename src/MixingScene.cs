/*
 * Runs a step-by-step mixing minigame by polling positions and flags in Update. Placing the egg
 * starts its animation and highlights the Grander. Once the Grander is lowered, it rotates and
 * then loops left and right while the mixture fades in and the egg fades out. When mixing ends,
 * the corn is highlighted. Placing the corn plays a particle stream that fades in the corn in the
 * bowl, and finishes with the GreatJob banner, the sparkle and the Forward button. Each step has a
 * bool flag that flips once so it fires only once.
 */
using UnityEngine;

public class MixingScene : MonoBehaviour
{
	GameObject Egg;
	GameObject Grander;
	GameObject mixture;
	GameObject Corns;
	GameObject CornsPartical;
	GameObject mixturemanage;
	GameObject GreatJob;
	GameObject Sparkle;
	ParticleSystem SparkelParticalSystem;
	GameObject Forward;
	/// <summary>
	/// These step flags start true and are set false when their step runs.
	/// </summary>
	bool iseggdone =true;
	bool isgranderdone=true;
	bool iscornedone=true;
	bool isgrandermixing=false;
	/// <summary>
	/// mixturecounter is the alpha of the mixture sprite, rising from 0. countereggdec is the alpha
	/// of the egg, falling from 1.
	/// </summary>
	float mixturecounter=0.0f;
	float cornstime=0.0f;
	bool iscorndone1=true;
	float countereggdec=1;
	
	
	
	
	
	
	// Use this for initialization
	void Start ()
	{
		Egg=GameObject.Find ("Egg");
		Grander=GameObject.Find ("Grander");
		
		mixture=GameObject.Find ("Mixture");
		Corns=GameObject.Find ("Corn");
		mixturemanage=GameObject.Find ("CorninBowl");
		CornsPartical=GameObject.Find ("CornPartical");
		GreatJob=GameObject.Find("GreatJob");
		Sparkle=GameObject.Find("Nugget");
		Forward=GameObject.Find ("Forward");
		// The mixture and the bowl corn start fully transparent and fade in later.
		mixture.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,mixturecounter);
		mixturemanage.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		CornsPartical.GetComponent<ParticleSystem>();
		// A sorting order of 30 draws the corn particles above lower-ordered sprites. The sparkle
		// uses 45 to draw above them.
		CornsPartical.renderer.sortingOrder=30;
		CornsPartical.particleSystem.Stop();
		SparkelParticalSystem=Sparkle.GetComponent<ParticleSystem>();
		SparkelParticalSystem.transform.renderer.sortingOrder=45;
		Forward.SetActive(false);
		Utils.ZoomInOutModifier(Egg,0.5f,1.1f,1.1f,0.0f);
		
		if(PlayerPrefsX.GetBool("remove_ads",true)){
			AdsController.showLeadboltAlertManually();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Application.platform == RuntimePlatform.Android) {
						if (Input.GetKeyDown (KeyCode.Escape)) {
								Application.LoadLevel (4);
						}
				}
		// Once the egg passes the x threshold, its Drag component is removed so it cannot be moved
		// again. It is then snapped to a fixed point.
		if(Egg.transform.position.x<-0.06438601f && iseggdone)
		{
			Debug.Log("inside the condtion");
			Destroy(Egg.GetComponent<Drag>());
			Egg.transform.position=new Vector2(-1.055686f,-1.3932151f);
			Egg.GetComponent<tk2dSpriteAnimator>().Play();
			Utils.ZoomInOutModifier(Grander,0.5f,1.1f,1.1f,0.0f);
			iseggdone=false;
		}
		
		// The Grander snaps into place, turns -90 degrees on z, and iTween then calls
		// GranderAnimation, which starts the mixing.
		if(Grander.transform.position.y<-1.034757f && isgranderdone)
		{
			Destroy(Grander.GetComponent<Drag>());
			Grander.transform.position=new Vector2(-1.338995f,-0.9932151f);
			iTween.RotateTo(Grander,iTween.Hash("z",-90f,"speed",80f,"time",0.5f,"onComplete","GranderAnimation","onCompleteTarget",this.gameObject));
			isgranderdone=false;
		}
		
		if(isgrandermixing)
		{
			// At 0.005 per frame, the mixture passes 0.97 after about 195 frames, about 3.25 s at
			// 60 fps. Over the same time the egg alpha drops to about 0.025.
			mixturecounter+=0.005f;
			countereggdec-=0.005f;
			mixture.GetComponent<tk2dSpriteAnimator>().Play();
			mixture.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,mixturecounter);
			Egg.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,countereggdec);
			if(mixturecounter>0.97)
			{
				isgrandermixing=false;
				iTween.Stop(Grander);
				mixture.GetComponent<tk2dSpriteAnimator>().Stop();
				// Slides Eggperform out to x = 10, and iTween then calls Eggcomes to bring
				// CornObject in.
				iTween.MoveTo(GameObject.Find("Eggperform"),iTween.Hash("x",10f,"time",0.5f,"onComplete","Eggcomes","onCompleteTarget",this.gameObject));
				Utils.ZoomInOutModifier(Corns,0.5f,1.1f,1.1f,0.0f);
				GameObject.Find ("BlendSound").audio.Stop ();
				
				
			}
			
		}
		// The corn must sit inside the box x from -0.53 to 1.01 and y from -2.80 to -0.89. Only
		// the inner condition checks iscornedone.
		if(Corns.transform.position.x>-0.5292051f && Corns.transform.position.x<1.007744f)
			if(Corns.transform.position.y>-2.795623f && Corns.transform.position.y<-0.8876609f && iscornedone)
		{
			Corns.transform.position=new Vector2(-0.055686f,-0.1932151f);
			CornsPartical.particleSystem.Play();
			iTween.RotateTo(Corns,iTween.Hash("z",330.8707f,"speed",80f,"time",0.5f));
			iscornedone=false;
		}
		// The bowl corn fades in at the same rate as the mixture, about 195 frames. Clearing
		// iscorndone1 keeps the finishing block from repeating.
		if(CornsPartical.particleSystem.isPlaying && iscorndone1)
		{
			
			cornstime+=0.005f;
			mixturemanage.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,cornstime);
			
			if(cornstime>0.97)
			{
				CornsPartical.particleSystem.Stop();
				iTween.MoveTo(GameObject.Find("Corn"),iTween.Hash("x",5f,"time",0.5f));
				iscorndone1=false;
				
				iTween.MoveTo(GameObject.Find("GreatJob"),iTween.Hash("y",-1.063561f,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce));
				SparkelParticalSystem.Play();
				GameObject.Find ("NuggetSound").audio.Play();
				Forward.SetActive(true);
				
				
				
			}
			
		}
		
		
	}
// here the spoon will move to left and right..
	public void GranderAnimation()
	{
		// Runs only after Update has cleared isgranderdone. The sound is started only if it is not
		// already playing.
		if(!isgranderdone)
		{
			if(!GameObject.Find ("BlendSound").audio.isPlaying)
			{
				GameObject.Find ("BlendSound").audio.Play ();
			}
			// The loop type restarts the move from its start each cycle. Update stops it with
			// iTween.Stop(Grander) when mixing ends.
			iTween.MoveTo(Grander,iTween.Hash("x",0.1513496f,"time",0.5f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			isgrandermixing=true;
			
		}
	}

	public void Eggcomes()
	{
		iTween.MoveTo (GameObject.Find ("CornObject"), iTween.Hash ("x",-0.9920595f, "y", 0.7568974f, "time", 0.5f));
	}

	public void Frwrdbtnup ()
	{
		
		GameObject.Find ("BtnPress").audio.Play ();
		Application.LoadLevel (8);
	}


	public void Bckbtnup ()
	{
		
		GameObject.Find ("BtnPress").audio.Play ();
		Application.LoadLevel (4);
	}

	public void Egganim ()
	{
		GameObject.Find ("BtnPress").audio.Play ();
		iTween.Stop (Egg);
		Destroy (Egg.GetComponent<tk2dButton> ());
		// Moves the egg to the same point Update snaps it to. That x is below the egg threshold,
		// so Update's egg step fires as the egg arrives.
		iTween.MoveTo (Egg, iTween.Hash ("x", -1.055686f, "y", -1.3932151f, "time", 1f));
	}

	public void GranderAnim ()
	{
		// Ignored until the egg step has run. The target y of -1.0593 is below the -1.0348
		// threshold, so arriving triggers Update's Grander step.
		if (!iseggdone) {
						Destroy (Grander.GetComponent<tk2dButton> ());
						iTween.Stop (Grander);
						iTween.MoveTo (Grander, iTween.Hash ("x", -1.054757f, "y", -1.0593215f, "time", 1f));
				}
	}

	public void CornPress ()
	{
		GameObject.Find ("BtnPress").audio.Play ();
		Destroy (Corns.GetComponent<tk2dButton> ());
		iTween.Stop (Corns);
		iTween.MoveTo (Corns, iTween.Hash ("x",-0.055686f, "y", -0.1932151f, "time", 1f));
	}
	
}
