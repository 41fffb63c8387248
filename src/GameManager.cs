/////////////////////////////////////
//This class is a global referencem which also act as Singleton to 
//Game from any places.
/////////////////////////////////////
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds shared game state as a lazily created singleton. Because the instance lives in a static
/// field, values set by one scene's scripts stay readable from later scenes. Drag, for example,
/// writes the nugget fields here during drags.
/// </summary>
public class GameManager
{

		/// <summary>
		/// Stays null until Instance is first read. After that, it holds the only object the
		/// private constructor ever makes.
		/// </summary>
		private static GameManager instance;
	
		public GameObject BtnHome;
		public ParticleSystem dryer;
	public bool fruitecomplete=false;
		public GameObject lefteyeobj;
		public GameObject rightobj;
		private GameObject  Forward;
		public GameObject Sounddryer;
		public GameObject IndicationHand;
		public bool Issoapdone= false;
	public bool isshower;
public int i_SelectedFrame;
public int i_SelectedBackground;
public bool b_isFrameSelected;
public bool b_isBackgroundSelected;
public GameObject shower;
private GameObject gameSound;
public bool onceLaterPressed;
	public bool b_isHairButtonClicked;
public bool eatscript;
	public bool b_isPlate;
	public bool b_isKetchup;
	public bool b_isSalad;
	public bool b_isdrinks;
	public bool b_isshoeSelected;
	public bool b_isearingesSelected;
	public bool b_isnecklessSelected;
	public bool b_isTextureSelected;
	public bool b_isBorderSelected;
	public bool b_firstshapeselect;
	public bool b_secondshapeselect;
	public bool b_thirdshapeselect;
	
	
	public bool righteye=true;
	public bool lefteye=true;
		public AndroidJavaClass adTest;
		public AndroidJavaObject _adTestObj;
		public AndroidJavaObject obj;
		public AndroidJavaObject admobADObj;
	

		/// <summary>
		/// Creates a handle to an Android Java class. It then reads two things from that class: the
		/// value returned by its static "instance" method into _adTestObj, and its static
		/// "_instance" field into obj. adTest, _adTestObj and obj stay null until this method runs.
		/// </summary>
		public void loadADObj()
		{
				adTest = new AndroidJavaClass ("com.plum.nuggetmaker.AdsClass");
				
				_adTestObj = adTest.CallStatic<AndroidJavaObject> ("instance");
				obj = adTest.GetStatic<AndroidJavaObject> ("_instance");
			

		
		}
		
		/// <summary>
		/// Being private, the constructor means Instance is the only way to obtain a GameManager.
		/// </summary>
		private GameManager()
		{
		}
		

		
		public static GameManager Instance
		{
				get
				{
						// The first read creates the object, and every later read returns that
						// same object. No other code path replaces or clears it.
						if(null == instance)
						{
							instance = new GameManager();
						}
						
						return instance;
				}
		}
		

		
		
	
		
	
	
	//nugget maker
	public int i_SelectedLevel = 1;
	/// <summary>
	/// Selection indices such as level, character, scene, border and texture start at 1. The
	/// accessory, meal and color indices further down start at 0.
	/// </summary>
	public int i_SelectedCharacter = 1;
	public int i_SceneNo = 1;
	
	public bool isbubble=true;	
	//used for face painting scene	
	public bool foundationcomplete=true;
	public bool blushcomplete=true;
	public bool lipsticcomplete=true;
	public bool eyebrowscomp=true;
	public bool eyeshadecomp=true;
	
	//To select border and texture
	public int i_SelectedBorder = 1;
	public int i_SelectedTexture = 1;
	
	
	public bool towelcomplete =true;
	public float Toweltime = 1.0f;
	
	
	public string s_DialogObjectName = string.Empty;
	
	//used for shaving foam scene
	public bool Shavefoamcomplete = true;
		
	public GameObject shirtObject;
   
	 public GameObject DressObject;
	
			
	public bool sound=true;
	public bool SteamComplete = true;
	public bool EnableRateUs = true;
		
	public GameObject AnimMixing;
	public GameObject Mixture;
	public GameObject Blender;
	public GameObject CreamOnShlf;
	public GameObject EggOneOnShlf;
	public GameObject EggTwoOnShlf;
	public GameObject SugarOnShlf;
	public GameObject MilkOnshlf;
	public GameObject MilkInb;
	public GameObject CreamInb;
	public GameObject EggOneInb;
	public GameObject EggTwoInb;
	public GameObject SugarInb;
	public GameObject AnimMilk;
	public GameObject AnimSugar;
	public GameObject MixingSceneButtonNext;
	public GameObject SoundWater;
	public GameObject SoundSalt;
	public GameObject NextButtonFillingScene;
	public GameObject face;
	public GameObject faceChange;
	
	public GameObject CreamOnScoop;
	public GameObject CreamOnScoopSec;
	public GameObject ScoopEmpty;
	public GameObject ScoopEmptySec;
	
	public GameObject Scoop1;
	public GameObject Scoop2;
	public GameObject Hand;
	public GameObject MyObject;
	
	public GameObject BowlFillingNext;
	/// <summary>
	/// Drag.OnMouseDrag sets this to the Nugget1, Nugget2 or Nugget3 object being dragged, and sets
	/// NuggetDone to true. Nothing in this class resets NuggetDone.
	/// </summary>
	public GameObject Nugget;
	/// <summary>
	/// Drag.Awake writes the world x and y of each nugget into this single pair. When several
	/// nuggets carry Drag, the last Awake to run decides the stored value.
	/// </summary>
	public float positionnuggetx;
	public float positionnuggety;
	public bool NuggetDone;
	
	public GameObject Btnclick;
	public GameObject BrushBlus;
	public GameObject Lipstickbtn;
	public GameObject Eyebrowsbackbtn;
	public GameObject Eyeshaderbackbtn;
	
	public GameObject TapToEatText;
	
	public tk2dSprite _SMixture;
	
	public bool enteredFlagFirst;
	public bool enteredFlagSecond;
	
	public tk2dSpriteAnimator _SAMixing;
	
	public tk2dSpriteAnimator _SABlender;
	
	public List<GameObject> vegetableList;
	
	
	public bool Showercomplete=false;
	public bool ShampoShowercomplete=false;
	public bool IsShave = false;
	public bool Renew = false;
	public GameObject buttonsDressup;
	
	public int RateCounter = 0;
	
	public int addcounter;
	public int addhyzapcounter;
	
	public float f_MixingAlpha;
	
	public ParticleSystem BubbleParticalsystem;
	public ParticleSystem DropwaterParticalSystem;

	public bool isCreamEnabled;
	public bool isSugarEnabled;
	public bool isEggOneEnabled;
	public bool isEggTwoEnabled;
	public bool isMilkEnabled;
	
	public bool isMixAnimEnabled;
	
	//for eat
	public int i_selectchez;
	public int i_selectvag;
	public int i_selectchicken;
	
	public bool isScoopOneDone;
    public bool isScoopTwoDone;
	
	public int i_Selectedearing = 0;
	public int i_Selectedpant  = 0;
	
	public int i_SelectedPlate = 0;
	public int i_Selectedketchup = 0;
	public int i_Selecteddrink = 0;
	public int i_Selectedsalad = 0;
	public int i_Selectedneckless = 0;


    //Selected color values
    public int i_SelectBlush = 0;
    public int i_SelecteLipstick = 0;
    public int i_Selectedeyeshade = 0;
   public int i_Selectmascara = 0;

    public bool b_IsDialogClicked = false;
}
