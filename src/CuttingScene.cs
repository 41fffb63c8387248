/*
 * Drives a step-by-step food-preparation scene in which objects are tapped or dragged into target
 * areas and each arrival sets off a chain of iTween animations, particle effects and sounds. Start
 * looks up every scene object by name, then hides or fades out what must appear later. Update
 * polls object positions against fixed rectangles and particle states each frame, and a set of
 * bool flags makes most steps fire once. The later steps run in tween onComplete callbacks named
 * by string, and button handlers check those same flags, so the stages must be done in the order
 * they are gated.
 */
using UnityEngine;


public class CuttingScene : MonoBehaviour {


	/// <summary>
	/// Looked up by name in Start; GameObject.Find returns only active objects, so each must be
	/// active when the scene loads or the field stays null and later calls throw.
	/// </summary>
	GameObject Mixture,Meet,Meetinjar,
	Salt,Saltpartical,AfterSalt,BowlGreen,Greenstuf,
	Spoon,meetmixed,Salary,Blades,CuttedVagetable,Chez,Cheezinbowl,
	Peeper,PeeperPartical,CheezPartical,AfterPeeper,Forward,GreatJob,Sparkle;


	/// <summary>
	/// Sparkle burst played when a recipe branch reaches its end.
	/// </summary>
	ParticleSystem SparkelParticalSystem;

	/// <summary>
	/// Fade pair for the blending step: the first rises from 0 (Meetinjar alpha) while the second
	/// falls from 1 (Mixture alpha).
	/// </summary>
	float  CounterMeetMixture,CounterMeetMixture1=1f;
	/// <summary>
	/// Countdowns that time how long the salt and peeper particles run, about 100 frames each at
	/// 0.009 per frame.
	/// </summary>
	float SaltCounter=1f,peeperCounter=1f;
	/// <summary>
	/// currentspoonx/y hold the spoon's last counted position; meetinc and meetdec are the
	/// cross-fade alphas for stirring.
	/// </summary>
	float currentspoonx,currentspoony,meetinc,meetdec=1f;
	/// <summary>
	/// Alpha of the cheese-in-bowl sprite, raised while the cheese particles play.
	/// </summary>
	float chezinccounter;

	GameObject nuggetsound;
	GameObject blendsound;
	GameObject Saltsound;
	GameObject Btnclick;

	/// <summary>
	/// Each flag starts true and is set false once its step has fired; several handlers test the
	/// negated flag to check that an earlier step is finished.
	/// </summary>
	bool bowlgreendone=true;
	bool ismeetdone=true;
	bool Ismixturedone=true;
	bool isSaltdone=true;
	bool Saltdone=true;
	bool Peeperdone=true;
	bool GreenDone=true;
	bool dragtrue=true;
	bool mixturedone=true;
	bool Salarydone=true;
	bool Chezdone=true; bool Chezinbowldon=true;
	bool postcheckdone=true;

	/// <summary>
	/// Every lookup must run before the SetActive(false) calls below, because Find cannot locate an
	/// object once it is inactive.
	/// </summary>
	void Start () {

		Mixture=GameObject.Find("GrandMixture");
		Meet=GameObject.Find("Meet");
		Meetinjar=GameObject.Find("Mixture");
		Salt=GameObject.Find("Salt");
		Saltpartical=GameObject.Find("SaltAnimation");
		AfterSalt=GameObject.Find("AfterSalt");
		Peeper=GameObject.Find("Peeper");
		PeeperPartical=GameObject.Find("PeeperAnimation");
		AfterPeeper=GameObject.Find("AfterPeeper");
		BowlGreen=GameObject.Find("BowlGreen");
		Greenstuf=GameObject.Find("Greenstuf");
		Spoon=GameObject.Find("Spoon");
		meetmixed=GameObject.Find("mixedmeet");
		GreatJob=GameObject.Find("GreatJob");
		Sparkle=GameObject.Find("Nugget");
		Salary=GameObject.Find("Salary");
		Blades=GameObject.Find("Blades");
		CuttedVagetable=GameObject.Find("CuttedVagetable");
		Chez=GameObject.Find("Chez");
		CheezPartical=GameObject.Find("Chezpartical");
		Cheezinbowl=GameObject.Find("Chezinbowl");
		Forward=GameObject.Find("Forward");
		nuggetsound=GameObject.Find("NuggetSound");
		blendsound=GameObject.Find("BlendSound");
		Saltsound=GameObject.Find("Salt1");
		Btnclick=GameObject.Find("BtnPress");


		// Higher sortingOrder values make these particle renderers draw above sprites on lower
		// orders in the same sorting layer.
		CheezPartical.GetComponent<Renderer>().sortingOrder=30;

		PeeperPartical.GetComponent<Renderer>().sortingOrder=20;

		Saltpartical.GetComponent<Renderer>().sortingOrder=20;

		 SparkelParticalSystem=Sparkle.GetComponent<ParticleSystem>();
		SparkelParticalSystem.transform.GetComponent<Renderer>().sortingOrder=45;

		CheezPartical.particleSystem.Stop ();
		Saltpartical.particleSystem.Stop ();
		PeeperPartical.particleSystem.Stop ();

		Mixture.SetActive(false);
		CuttedVagetable.SetActive(false);
		AfterSalt.SetActive(false);
		AfterPeeper.SetActive(false);
		Forward.SetActive(false);
		// These three sprites start fully transparent so Update can fade them in from alpha 0.
		meetmixed.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0f);
		Meetinjar.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0f);
		Cheezinbowl.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0f);
		GameManager.Instance.IndicationHand=GameObject.Find("IndicationHand");
		GameManager.Instance.IndicationHand.SetActive(false);
		Utils.ZoomInOutModifier(Meet,0.5f,1.1f,1.1f,0);
	}
	/// <summary>
	/// Checks run in sequence every frame; a flag cleared in one frame keeps its block from
	/// starting its tweens again.
	/// </summary>
	void Update () {

		if(Application.platform==RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				// The Android back key loads the same scene index (2) as backpress.
				Application.LoadLevel(2);
				
			}
			
			
		}


		// Meet trigger: x in (-2.400362, 0.4903821) and y in (0.1402029, 0.5396507). Reaching it
		// starts the "top" tween that leads into postFall.
		if(Meet.transform.position.x >-2.400362f)
		{
			if(Meet.transform.position.x <0.4903821f)
			{
				if(Meet.transform.position.y >0.1402029f)
				{
					if(Meet.transform.position.y <0.5396507f)
					{
						if(ismeetdone)
						{

							iTween.MoveTo(GameObject.Find ("top"),
						              iTween.Hash("x",0.3632609f,"y",-2.848712f,"time",0.5f,
						            "onComplete","postFall",
						            "onCompleteTarget",gameObject,
						            "easeType",iTween.EaseType.easeInSine));

							ismeetdone=false;
						}
					}
				}
			}
		}

		// Mixture only plays after PressbtnUp, so this fade waits until the blend button has been
		// pressed.
		if(Mixture.GetComponent<tk2dSpriteAnimator>().Playing)
		{
			if(Ismixturedone)
			{
				// With a 0.009 step, CounterMeetMixture passes 0.97 after 108 frames (0.972), when
				// Mixture's alpha is about 0.028.
				CounterMeetMixture+=0.009f;
				CounterMeetMixture1-=0.009f;
				Mixture.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,CounterMeetMixture1);
				Meetinjar.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,CounterMeetMixture);
				if(CounterMeetMixture>0.97)
				{
					Ismixturedone=false;
					Mixture.GetComponent<tk2dSpriteAnimator>().Stop();
					iTween.MoveTo(GameObject.Find("Jugg"),
					              iTween.Hash("x",10,"time",0.8f,
					            "onComplete","MovetonextScene",
					            "onCompleteTarget",gameObject,
					            "easeType",iTween.EaseType.easeOutExpo));
					
					// Stops the blend sound started in PressbtnUp at the moment the jar slides
					// away.
					blendsound.audio.Stop();
					
					
				}
			}

		}


		// Salt, Peeper, BowlGreen and Spoon all use the same target rectangle: x in (-2.113913,
		// -0.2009709), y in (-2.055412, -1.019835).
		if(Salt.transform.position.x >-2.113913f)
		{
			if(Salt.transform.position.x <-0.2009709f)
			{
				if(Salt.transform.position.y >-2.055412f)
				{
					if(Salt.transform.position.y <-1.019835f)
					{
						if(isSaltdone)
						{


							// Tweens the salt over the bowl and spins it; postFallSalt then starts
							// the salt particles, and the fade below ends them.
							iTween.MoveTo(Salt,iTween.Hash("x",-0.778844f,
							                              "y",-0.6199048f,"time",0.5f,
							                              "onComplete","postFallSalt",
							                              "onCompleteTarget",gameObject));

							iTween.RotateTo(Salt,iTween.Hash("z",360,"speed",80.0f,"time",0.5f));
							isSaltdone=false;
						}
					}
				}
			}
		}


		// SaltCounter goes from 1 down below 0.1 in about 100 frames, and then the salt leaves and
		// the spoon gets its cue.
		if(Saltpartical.particleSystem.isPlaying)
		{
			if(Saltdone)
			{
				SaltCounter-=0.009f;
				if(SaltCounter<0.1)
				{
					Saltdone=false;
					Saltpartical.particleSystem.Stop ();
					iTween.MoveTo(Salt,iTween.Hash("x",5,"time",0.5f));
					AfterSalt.SetActive(true);
					Utils.ZoomInOutModifier(Spoon,0.3f,1.08f,1.08f,0);
					Saltsound.audio.Stop();
				}
				
			}
		}

		// SaltpreeUp and PeeperBtnup tween their object to (-1.113913, -1.055412), which is inside
		// this rectangle, so a button press alone reaches the trigger.
		if(Peeper.transform.position.x >-2.113913f)
		{
			if(Peeper.transform.position.x <-0.2009709f)
			{
				if(Peeper.transform.position.y >-2.055412f)
				{
					if(Peeper.transform.position.y <-1.019835f)
					{
						if(Peeperdone)
						{
							
							
							iTween.MoveTo(Peeper,iTween.Hash("x",-0.778844f,
							                                 "y",-0.6199048f,"time",0.5f,
							                                 "onComplete","postFallPeeper",
							                                 "onCompleteTarget",gameObject));
							
							iTween.RotateTo(Peeper,iTween.Hash("z",90,"speed",80.0f,"time",0.5f));
							
							// Starts the pouring sound only when it is not already playing, so it
							// is not restarted while the peeper is in the rectangle.
							if(!Saltsound.audio.isPlaying)
							{
								Saltsound.audio.Play ();
							}
						}
					}
				}
			}
		}

		// When the peeper particles finish, Peeperdone goes false, which is the condition
		// SaltpreeUp checks, and Salt gets the next cue.
		if(PeeperPartical.particleSystem.isPlaying)
		{
			if(Peeperdone)
			{
				peeperCounter-=0.009f;
				if(peeperCounter<0.1)
				{
					Peeperdone=false;
					PeeperPartical.particleSystem.Stop ();
					iTween.MoveTo(Peeper,iTween.Hash("x",5,"time",0.5f));
					AfterPeeper.SetActive(true);
					Utils.ZoomInOutModifier(Salt,0.3f,1.08f,1.08f,0);
					Saltsound.audio.Stop();
				}
				
			}
		}


		// The bowl trigger tweens BowlGreenStuff and calls back postFallBowlGreen, which goes on
		// to the green stuff and the peeper.
		if(BowlGreen.transform.position.x >-2.113913f)
		{
			if(BowlGreen.transform.position.x <-0.2009709f)
			{
				if(BowlGreen.transform.position.y >-2.055412f)
				{
					if(BowlGreen.transform.position.y <-1.019835f && bowlgreendone)
					{

						iTween.MoveTo(GameObject.Find ("BowlGreenStuff"),iTween.Hash("x",-0.178844f,"y",-2.139191f,"time",0.5f));
						iTween.RotateTo(GameObject.Find ("BowlGreenStuff"),iTween.Hash("z",180,"speed",300.0f,"time",0.5f,
						                "onComplete","postFallBowlGreen",
						                "onCompleteTarget",gameObject));
						bowlgreendone=false;
						
						}
				}
			}
		}

		if(!Saltdone && !Peeperdone && !GreenDone && dragtrue)
		{
			dragtrue=false;
		}

		// Stirring is counted only while the spoon is inside the rectangle and mixturedone is
		// still true.
		if(Spoon.transform.position.x >-2.113913f)
		{
			if(Spoon.transform.position.x <-0.2009709f)
			{
				if(Spoon.transform.position.y >-2.055412f)
				{
					if(Spoon.transform.position.y <-1.019835f)
					{
						if(mixturedone)
						{
							
							// A frame counts as a stir only when x and y both changed; a purely
							// horizontal or vertical move is ignored. SpoonAnim's ping-pong path
							// changes both.
							if(Spoon.transform.position.x !=currentspoonx )
							{
								if(Spoon.transform.position.y !=currentspoony)
								{
									meetinc+=0.01f;
									meetdec-=0.01f;
									currentspoonx=Spoon.transform.position.x;
									currentspoony=Spoon.transform.position.y;
									GameObject.Find("Meetinsalt").transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,meetdec);
									meetmixed.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,meetinc);
									
									// At 0.01 per counted frame, meetinc exceeds 0.97 after about
									// 98 stirs, when meetdec is about 0.02.
									if(meetinc >0.97 && meetdec<0.1)
									{
										
										// Both tweens call back postCheck, which guards itself so
										// the rest of the branch runs once.
										iTween.MoveTo(Spoon,iTween.Hash("x",5,"time",0.5f,
										            		   "onComplete","postCheck",
										                       "onCompleteTarget",gameObject
										                       ));
										
										
										iTween.MoveTo(GameObject.Find("SaltPeeper"),iTween.Hash("x",5,"time",0.5f,
										                                              "onComplete","postCheck",
										                                              "onCompleteTarget",gameObject));
										
										
										
										mixturedone=false;
									}
								}
							}
						}
					}
				}
			}
		}


		// Salary trigger: x in (-0.122912, 1.823382), y in (-1.552026, -1.181131). The object
		// snaps to a fixed point and loses its Drag component.
		if(Salary.transform.position.x >-0.122912f)
		{
			if(Salary.transform.position.x <1.823382f)
			{
				if(Salary.transform.position.y >-1.552026f)
				{
					if(Salary.transform.position.y <-1.181131f)
					{
						if(Salarydone)
						{
							Debug.Log ("inside the log condtion");
							Destroy(Salary.GetComponent<Drag>());
							Salary.transform.position=new Vector2(0.6423021f,-1.614341f);
							Salarydone=false;
						}
					}
				}
			}
		}


		// No flag guards this block, so it runs every frame while Blades is in the rectangle.
		// BladeAnim lowers the blades to y -1.6314386, which is inside this y range.
		if(Blades.transform.position.x >-0.122912f)
		{
			if(Blades.transform.position.x <1.823382f)
			{
				if(Blades.transform.position.y >-2.181131f)
				{
					if(Blades.transform.position.y <-1.552026f)
					{

						Destroy(Blades.GetComponent<DragHandle>());
						
						CuttedVagetable.SetActive(true);
						Salary.SetActive(false);
						Forward.SetActive(true);

					}
				}
			}
		}


		// Cheese trigger: x in (0.03889155, 2.123188), y in (-1.849601, -1.018797).
		// ChezpressBtnup's target (1.113913, -1.305229) lies inside it.
		if(Chez.transform.position.x >0.03889155f)
		{
			if(Chez.transform.position.x <2.123188f)
			{
				if(Chez.transform.position.y >-1.849601f)
				{
					if(Chez.transform.position.y <-1.018797f)
					{
						if(Chezdone)
						{
							Destroy(Chez.GetComponent<Drag>());

							// The target y of -0.8960369 is above the rectangle, so the cheese
							// leaves the trigger area as it moves.
							iTween.MoveTo(Chez,iTween.Hash("x",0.9896033f,"y",-0.8960369,"time",0.5f,"easeType",iTween.EaseType.easeInSine,
							              	"onComplete","postChezcomplete",
							              	"onCompleteTarget",gameObject));

							Chezdone=false;
						}
					}
				}
			}
		}


		if(CheezPartical.particleSystem.isPlaying)
		{
			if(Chezinbowldon)
			{
				// At 0.005 per frame the cheese-in-bowl alpha passes 0.97 after about 195 frames,
				// which ends the cheese step.
				chezinccounter+=0.005f;
				Cheezinbowl.transform.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,chezinccounter);
				
				if(chezinccounter>0.97)
				{
					Debug.Log ("Enter in the bowl");
					CheezPartical.particleSystem.Stop();
					Chezinbowldon=false;
					// Stops the ping-pong tween started in postChezcomplete so the cheese stops
					// moving.
					iTween.Stop(Chez);
					iTween.MoveTo(GameObject.Find("GreatJob"),iTween.Hash("y",-1.063561f,"time",0.8f,"easeType",iTween.EaseType.easeInSine));
					SparkelParticalSystem.Play();
					nuggetsound.audio.Play();
					Forward.SetActive (true);
					GameObject.Find("NuggetSound").audio.Play();

				}
				
			}
		}



	}



	/// <summary>
	/// First link of the meat chain: postFall, postFall1, postFall2 and postFall3 each run from the
	/// previous tween's onComplete.
	/// </summary>
	public void postFall()
	{
		iTween.RotateTo(Meet,iTween.Hash("z",700,"speed",80.0f,"time",0.5f));
		
		iTween.MoveTo(Meet,iTween.Hash("x",1.082034f,"y",1.852538f,"time",0.5f,
		                               "onComplete","postFall1",
		                               "onCompleteTarget",gameObject));
	}



	public void postFall1()
	{

		iTween.MoveTo(Meet,iTween.Hash("x",1.501793f,"y",0.4118778f,"time",0.5f,
		                               "onComplete","postFall2",
		                               "onCompleteTarget",gameObject));
	}
	
	
	
	
	/// <summary>
	/// Meet is swapped for the Mixture object here; Mixture was found in Start while active, so the
	/// stored reference can still turn it on.
	/// </summary>
	public void postFall2()
	{
		Meet.SetActive(false);
		Mixture.SetActive(true);
		iTween.MoveTo(GameObject.Find ("top"),
		              iTween.Hash("x",1.172058f,"y",0.8637587f,"time",0.5f,
		            "onComplete","postFall3",
		            "onCompleteTarget",gameObject,
		            "easeType",iTween.EaseType.easeInSine));
	}



	public void postFall3()
	{
		
		Utils.ZoomInOutModifier(GameObject.Find("Press"),0.3f,1.1f,1.1f,0);
		
		
		
	}



	/// <summary>
	/// Does nothing until the meat has reached its trigger. Removing the tk2dButton stops the blend
	/// from being started twice.
	/// </summary>
	public void PressbtnUp()
	{
		if(!ismeetdone)
		{
			Destroy(GameObject.Find("Press").GetComponent<tk2dButton>());
			Mixture.GetComponent<tk2dSpriteAnimator>().Play();
			
			iTween.Stop(GameObject.Find("Press"));
			if(!blendsound.audio.isPlaying)
			{
				
				blendsound.audio.Play();
			}
			
		}
		
	}

	/// <summary>
	/// Called when the salt tween finishes; removing Drag keeps the object from being dragged again
	/// while it pours.
	/// </summary>
	public void postFallSalt()
	{

		if(!Saltsound.audio.isPlaying)
		{
			
			Saltsound.audio.Play ();
		}

		Saltpartical.particleSystem.Play ();
		Saltpartical.particleSystem.transform.rotation =Quaternion.Euler (new Vector3(90,9.346162f,0));

		Destroy(Salt.GetComponent<Drag>());
	}
	
	
	

	/// <summary>
	/// Same as postFallSalt for the peeper, minus the sound, which the Update trigger has already
	/// started.
	/// </summary>
	public void postFallPeeper()
	{
		PeeperPartical.particleSystem.Play ();
		PeeperPartical.particleSystem.transform.rotation =Quaternion.Euler (new Vector3(90,9.346162f,0));
		
		Destroy(Peeper.GetComponent<Drag>());
	}


	/// <summary>
	/// Applying Utils.ZoomInOutModifier to Peeper marks it as next. PeeperBtnup only continues once
	/// bowlgreendone is false.
	/// </summary>
	public void postFallBowlGreen()
	{
		iTween.MoveTo(Greenstuf,iTween.Hash("y",-1.8f,"time",0.5f,
		            				"onComplete","Greenstuffall",
		                            "onCompleteTarget",gameObject));
		
		Utils.ZoomInOutModifier(Peeper,0.5f,1.08f,1.08f,0);
	}

	/// <summary>
	/// Clearing GreenDone after both bowl parts slide off is the last of the three flags the
	/// dragtrue check waits on.
	/// </summary>
	public void Greenstuffall()
	{
		iTween.MoveTo(GameObject.Find ("BowlGreen"),iTween.Hash("x",5,"time",0.5f));
		iTween.MoveTo(GameObject.Find ("BowelUpper"),iTween.Hash("x",5,"time",0.5f));
		
		GreenDone=false;
	}
	

	
	/// <summary>
	/// Passes itself as the onComplete callback of a pingPong tween and starts the cheese particles
	/// that drive the fade in Update.
	/// </summary>
	public void postChezcomplete()
	{
		iTween.MoveTo(Chez,iTween.Hash("x",1.368566f,"y",-1.683114f,"time",0.5f,"easeType",iTween.EaseType.linear,
		                               "looptype", iTween.LoopType.pingPong,
		                               "onComplete","postChezcomplete",
		                             "onCompleteTarget",gameObject ));
		CheezPartical.particleSystem.Play();
	}
	
	
	/// <summary>
	/// Runs after the blending jar slides off and brings in SaltPeeper; Indication then calls
	/// Utils.ZoomInOutModifier on Chez.
	/// </summary>
	public void MovetonextScene()
	{
		
		iTween.MoveTo (GameObject.Find ("SaltPeeper"),
		               iTween.Hash ("x", 0.1561349f,"y",-0.003029704,"time",0.8f,
		                            "onComplete", "Indication",
		                            "onCompleteTarget", gameObject,
		                          "easeType", iTween.EaseType.easeOutExpo));

		Utils.ZoomInOutModifier(GameObject.Find("BowlGreenStuff"),0.5f,1.02f,1.02f,0);
	}


	public void Indication()
	{
		Utils.ZoomInOutModifier(Chez,0.5f,1.08f,1.08f,0);
	}


	/// <summary>
	/// The three GameManager selections are checked separately, so more than one branch runs if
	/// several equal 1.
	/// </summary>
	public void postCheck()
	{
		// Both the spoon's and the bowl's tweens end here; the step runs once.
		if(!postcheckdone) return;
		postcheckdone=false;

		if(GameManager.Instance.i_selectchez==1)
		{
			iTween.MoveTo (GameObject.Find ("CheezObject"),
			               iTween.Hash ("x", 0.1910175f,"y",-0.1207653f,"time",0.8f,
			             				"onComplete", "Indication",
			             				"onCompleteTarget", gameObject,
			             			"easeType", iTween.EaseType.easeOutExpo));
		}

		// The chicken branch ends the scene here with the same GreatJob, sparkle, Forward and
		// sound steps as Sceneend.
		if(GameManager.Instance.i_selectchicken==1)
		{
			iTween.MoveTo(GameObject.Find("GreatJob"),iTween.Hash("y",-1.063561f,"time",0.8f,"easeType",iTween.EaseType.easeInSine));
			SparkelParticalSystem.Play();
			Forward.SetActive (true);
			GameObject.Find("NuggetSound").audio.Play();
		}

		if(GameManager.Instance.i_selectvag==1)
		{
			Utils.ZoomInOutModifier(Salary,0.5f,1.08f,1.08f,0);
			iTween.MoveTo (GameObject.Find ("VagetableObject"),
			               iTween.Hash ("x", 0.1280456f,"y",-0.2129493f,"time",0.8f,
			                            "onComplete", "Indication",
			                            "onCompleteTarget", gameObject,
			                            "easeType", iTween.EaseType.easeOutExpo));
		}
	}

	/// <summary>
	/// Scene indices are fixed: Forward loads 4, and back (like the Android back key) loads 2.
	/// </summary>
	public void Frwrdbtnup()
	{
		Btnclick.audio.Play ();
		Application.LoadLevel(4);
	}
	
	
	public void backpress()
	{
		Btnclick.audio.Play ();
		Application.LoadLevel(2);
	}
/// <summary>
/// Removes the button before tweening so repeated taps cannot restart the move.
/// </summary>
public void MeetBtnUp()
	{
		Btnclick.audio.Play ();
		Destroy(Meet.GetComponent<tk2dButton>());
		
		
		iTween.MoveTo(GameObject.Find ("Meet"),iTween.Hash("x",-0.84423f,"y",0.787874f,"time",0.8f,
		                                                   "onComplete","StopAnim",
		                                                   "onCompleteTarget",gameObject,
		                                                   "easeType",iTween.EaseType.easeOutExpo));
	}



	/// <summary>
	/// iTween.Stop on an object halts every iTween on it, so this also ends any other effect still
	/// running on Meet.
	/// </summary>
	public void StopAnim()
	{
		
		iTween.Stop(GameObject.Find ("Meet"));
	}

	public void StopAnimpeeper()
	{
		
		iTween.Stop(GameObject.Find ("Peeper"));
	}
	public void StopAnimSalt()
	{
		
		iTween.Stop(GameObject.Find ("Salt"));
	}
	
	public void StopAnimbowl()
	{

		iTween.Stop(GameObject.Find ("BowlGreenStuff"));
	}

	



	/// <summary>
	/// The ping-pong move has no time value, so iTween uses its default duration. It keeps changing
	/// both spoon coordinates, which the stir counter requires.
	/// </summary>
	public void SpoonAnim()
	{
		Btnclick.audio.Play ();
		iTween.Stop(Spoon);
		
		
		iTween.RotateTo(Spoon,iTween.Hash("z",45,"speed",80.0f,"time",1.0f));
		
		iTween.MoveTo(Spoon,
		              iTween.Hash("x",-0.194883,"y",-1.511263f,"loopType", iTween.LoopType.pingPong));
		

	}


	/// <summary>
	/// Runs only once the bowl step has fired (bowlgreendone false); before that the tap just stops
	/// the peeper's current tween.
	/// </summary>
	public void PeeperBtnup()
	{
		Btnclick.audio.Play ();
		StopAnimpeeper();
		
		if(!bowlgreendone)
		{
			Destroy(GameObject.Find("Peeper").GetComponent<tk2dButton>()); 
			
			iTween.MoveTo(GameObject.Find ("Peeper"),
			              iTween.Hash("x",-1.113913f,"y",-1.055412f,"time",0.5f,
			            "onComplete","StopAnimpeeper",
			            "onCompleteTarget",gameObject,
			            "easeType",iTween.EaseType.easeOutExpo));
		}
		
	}
	

		/// <summary>
		/// Unlike the other handlers this one has no gate, since the bowl is the first object in
		/// the salt-peeper sequence.
		/// </summary>
		public void BowlpressUp()
		{
		Btnclick.audio.Play ();
			Destroy(GameObject.Find("BowlGreen").GetComponent<tk2dButton>()); 
			
			iTween.MoveTo(GameObject.Find ("BowlGreenStuff"),
						  iTween.Hash("x",-1.113913f,"y",-0.055412f,"time",0.5f,
			            			"onComplete","StopAnimbowl",
							 		"onCompleteTarget",gameObject,
			            			"easeType",iTween.EaseType.easeOutExpo));
		}
		


		/// <summary>
		/// Only continues after the salt step has finished; SpoonAnim then starts the stirring
		/// motion.
		/// </summary>
		public void SpoonpressUp()
		{
		Btnclick.audio.Play ();
		
			iTween.Stop(Spoon);
			
			if(!Saltdone)
			{
				
				Destroy(GameObject.Find("Spoon").GetComponent<tk2dButton>());
				
				iTween.MoveTo(Spoon,
						  	  iTween.Hash("x",-0.913913f,"y",-1.555412f,"time",0.5f,
						    		    	"onComplete","SpoonAnim",
						            		"onCompleteTarget",gameObject,
						            		"easeType",iTween.EaseType.easeOutExpo));
				
				
				
			}

		}
		
		
		/// <summary>
		/// Only continues after the peeper step; there is no onComplete here, because the Update
		/// trigger picks up the salt when it arrives.
		/// </summary>
		public void SaltpreeUp()
		{
		Btnclick.audio.Play ();
			
			StopAnimSalt();
			
			
			if(!Peeperdone)
			{
				
				Destroy(GameObject.Find("Salt").GetComponent<tk2dButton>());
				
				iTween.MoveTo(GameObject.Find ("Salt"),
						  	  iTween.Hash("x",-1.113913f,"y",-1.055412f,"time",1.0f));
				
			}
		}
		
		

		
		/// <summary>
		/// Stops the pulse before moving so the two tweens do not compete on the cheese.
		/// </summary>
		public void ChezpressBtnup()
		{
		Btnclick.audio.Play ();
		
			iTween.Stop(Chez);
			Destroy(Chez.GetComponent<tk2dButton>());
			
			
			iTween.MoveTo(Chez,iTween.Hash("x",1.113913f,"y",-1.305229f,"time",1.0f));
		}
		
		/// <summary>
		/// The vegetable tween finishes in BladeAnim, which lowers the blades into the cut
		/// rectangle checked in Update.
		/// </summary>
		public void vagetablepress()
		{
		Btnclick.audio.Play ();
			iTween.Stop(Salary);
			Destroy(Salary.GetComponent<tk2dButton>());


			

			iTween.MoveTo(Salary,iTween.Hash("x",0.913913f,"y",-1.6314386f,"time",1.0f,
			                                 "onComplete","BladeAnim",
			                                 "onCompleteTarget",gameObject));
			
		}
		

	public void BladeAnim()
	{
		
		
		iTween.MoveTo(Blades,iTween.Hash("y",-1.6314386f,"time",1.0f ,
		                                 "onComplete","BladeAnim1",
		                                 "onCompleteTarget",gameObject));
		
		
	}
	
	
	
	/// <summary>
	/// Raises the blades out of the cut rectangle so the unflagged Update block stops repeating,
	/// then ends the scene.
	/// </summary>
	public void BladeAnim1()
	{
		iTween.MoveTo(Blades,iTween.Hash("y",-0.6895131f,"time",0.5f,"easeType",iTween.EaseType.easeInSine,
		                                 "onComplete","Sceneend",
		                                 "onCompleteTarget",gameObject));
	}

	/// <summary>
	/// Shows the finish state: GreatJob drops in, the sparkle plays, the Forward button appears and
	/// the nugget sound plays.
	/// </summary>
	public void Sceneend()
	{
		iTween.MoveTo(GameObject.Find("GreatJob"),iTween.Hash("y",-1.063561f,"time",0.8f,"easeType",iTween.EaseType.easeInSine));
		SparkelParticalSystem.Play();
		Forward.SetActive (true);
		GameObject.Find("NuggetSound").audio.Play();
	}
}
