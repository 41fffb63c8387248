/*
 * Runs the table-setting scene where the player picks a plate, sauce, drink and salad. Start
 * records this scene in the shared GameManager, finds the table sprites and the sparkle particle
 * system by object name, and shows the cut-shape sprite chosen earlier. A category button handler
 * stores the category in GameManager.Instance.s_DialogObjectName, raises b_IsDialogClicked and
 * hides the button bar. toppingsDialogScene then opens the picker and, for an unlocked item, calls
 * addSelectedItem, which stores the choice in GameManager and swaps the matching table sprite. The
 * remaining handlers play a click sound and load other scenes.
 */
using UnityEngine;


public class toppings : MonoBehaviour {


	private GameObject masking;
	private GameObject EatSound;
	private GameObject PlateOntalbeObject;
	private GameObject ketchupOntalbeObject;
	private GameObject drinksOntalbeObject;
	private GameObject saladOntalbeObject;
	private GameObject Click;
	private GameObject Mainmenu;
	private GameObject Btnclick;

	private GameObject Nugget1;
	private GameObject Nugget2;
	private GameObject Nugget3;
	private GameObject EatBtnPress;
	private GameObject buttons;
	/// <summary>
	/// Cached table sprites; addSelectedItem looks each one up again by name before using it, so
	/// these references are only filled in by Start.
	/// </summary>
	private tk2dSprite _Splate;
	private tk2dSprite _Sketchup;
	private tk2dSprite _Sdrink;
	private tk2dSprite _Ssalad;
	private tk2dSprite _CuttSprite;
	private tk2dSprite _CuttSprite1;
	private tk2dSprite _CuttSprite2;
	int i_vegItemCounter;


	private GameObject Sparkle;
	/// <summary>
	/// Sparkle effect on the object named Nugget; addSelectedItem reaches the same object through
	/// GameObject.Find rather than through this field.
	/// </summary>
	private ParticleSystem SparkelParticalSystem;
	private bool actiondown = false;

	public toppings()
	{
		
	}
	// Use this for initialization
	void Start () {

		// eatscript starts false here and is set true only by EatBtnPress1; i_SceneNo 9 identifies
		// this scene in the shared state.
		GameManager.Instance.eatscript = false;
		GameManager.Instance.i_SceneNo = 9;
		
		// Each lookup is by exact object name, and every one of these objects must exist because
		// the GetComponent calls below dereference the results.
		PlateOntalbeObject = GameObject.Find ("PlateOntalbe");
		ketchupOntalbeObject = GameObject.Find ("ketchupOntalbe");
		drinksOntalbeObject = GameObject.Find ("drinksOntalbe");
		saladOntalbeObject = GameObject.Find ("saladOntalbe");
		Nugget1 = GameObject.Find ("Nugget1");
		Nugget2 = GameObject.Find ("Nugget2");
		Nugget3 = GameObject.Find ("Nugget3");
		Sparkle = GameObject.Find ("Nugget");
		EatBtnPress = GameObject.Find ("Eat");
		buttons = GameObject.Find ("buttons");
		
		SparkelParticalSystem = Sparkle.GetComponent<ParticleSystem> ();
		// Puts the particle renderer at sorting order 45, the same value toppingsDialogScene.Start
		// sets.
		SparkelParticalSystem.transform.renderer.sortingOrder = 45;

		_CuttSprite = Nugget1.GetComponent<tk2dSprite> ();
		_CuttSprite1 = Nugget2.GetComponent<tk2dSprite> ();
		_CuttSprite2 = Nugget3.GetComponent<tk2dSprite> ();
		_Splate = PlateOntalbeObject.GetComponent<tk2dSprite> ();
		_Sketchup = ketchupOntalbeObject.GetComponent<tk2dSprite> ();
		_Sdrink = drinksOntalbeObject.GetComponent<tk2dSprite> ();
		_Ssalad = saladOntalbeObject.GetComponent<tk2dSprite> ();
		// The shape flags are tested in sequence, so if more than one is true the later sprite
		// wins; with first and third both set the nuggets end up as after_3. With none set, the
		// nuggets keep the sprites they have in the scene.
		if (GameManager.Instance.b_firstshapeselect) {
			_CuttSprite.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_1"));
			_CuttSprite1.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_1"));
			_CuttSprite2.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_1"));
		}
		if (GameManager.Instance.b_secondshapeselect) {
			_CuttSprite.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_2"));
			_CuttSprite1.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_2"));
			_CuttSprite2.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_2"));
		}
		if (GameManager.Instance.b_thirdshapeselect) {
			_CuttSprite.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_3"));
			_CuttSprite1.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_3"));
			_CuttSprite2.SetSprite (_CuttSprite.Collection.GetSpriteIdByName ("after_3"));
		}

		// GetBool defaults to true, so the Chartboost ad is shown whenever the remove_ads key has
		// never been stored.
		if (PlayerPrefsX.GetBool ("remove_ads", true)) {
				AdsController.ShowChartboostManually ();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape is the Android back key; the shared vegetable objects are destroyed before scene
		// 7 is loaded.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape)) {
			destroyChilds ();
			Application.LoadLevel (7);
		}
	}
	
	public void destroyChilds ()
	{
		// Destroys each object held in the shared vegetableList; a null list is skipped, and the
		// list itself is left unchanged.
		if (GameManager.Instance.vegetableList != null) {
			for (int i = 0; i < GameManager.Instance.vegetableList.Count; i++) {
				Destroy (GameManager.Instance.vegetableList [i]);
			}
		}
	}
	
	/// <summary>
	/// The four BtnUp handlers differ only in the category string. toppingsDialogScene reads it on
	/// its next Update to build the picker, and addSelectedItem reads it later to route the choice.
	/// </summary>
	private void PlateBtnUp ()
	{
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "Plate";
		DisableButtons ();
	}
	
	private void KetchupBtnUp ()
	{
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "Ketchup";
		Debug.Log ("Shirt Selected");
		DisableButtons ();
	}

	private void DrinkBtnUp ()
	{
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "Drink";
		DisableButtons ();
	}
	private void SaladBtnUp ()
	{
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "Salad";
		DisableButtons ();
	}
	
	
	/// <summary>
	/// buttonsDressup is assigned in toppingsDialogScene.Start, so that Start must have run first;
	/// the dialog shows the bar again when it closes.
	/// </summary>
	private void DisableButtons ()
	{
		GameManager.Instance.buttonsDressup.SetActive (false);
	}


	/// <summary>
	/// Receives the 1-based item number from the picker and routes it by the current category. The
	/// number is stored in GameManager, the category flag is set, and the table sprite is switched
	/// to the category prefix plus the number; for example, Drink with 4 selects drink_4.
	/// </summary>
	public void addSelectedItem (int pItemNumber)
	{
		Debug.Log ("Item Selected");
		if (GameManager.Instance.s_DialogObjectName.Equals ("Plate")) {
			Debug.Log ("Dress Selected");
			GameManager.Instance.i_SelectedPlate = pItemNumber;
			GameManager.Instance.b_isPlate = true;
			
			_Splate = GameObject.Find ("PlateOntalbe").GetComponent<tk2dSprite> ();
			if (_Splate != null) {
				_Splate.spriteId = GameManager.Instance.i_SelectedPlate;
			}
			_Splate.SetSprite( _Splate.Collection.GetSpriteIdByName("plate_"+ GameManager.Instance.i_SelectedPlate));
			// Plate, drink and salad choices restart the sparkle with Play; a ketchup choice
			// instead emits a single burst of 50 particles.
			GameObject.Find ("Nugget").particleSystem.Play ();

		} else if (GameManager.Instance.s_DialogObjectName.Equals ("Ketchup")) {
			Debug.Log("Inside the set sprite");
			GameManager.Instance.i_Selectedketchup = pItemNumber;
			GameManager.Instance.b_isKetchup = true;
			
			_Sketchup = GameObject.Find ("ketchupOntalbe").GetComponent<tk2dSprite> ();
			if (_Sketchup != null) {
				_Sketchup.SetSprite( _Sketchup.Collection.GetSpriteIdByName("ketchup_"+ GameManager.Instance.i_Selectedketchup));
			}
			GameObject.Find ("Nugget").particleSystem.Emit (50);
		}
		else if (GameManager.Instance.s_DialogObjectName.Equals("Drink")) {
			GameManager.Instance.i_Selecteddrink = pItemNumber;
			GameManager.Instance.b_isdrinks = true;
			
			_Sdrink = GameObject.Find ("drinksOntalbe").GetComponent<tk2dSprite>();
			if (_Sdrink != null) {
				_Sdrink.SetSprite(_Sdrink.Collection.GetSpriteIdByName("drink_"+ GameManager.Instance.i_Selecteddrink));
			}
			GameObject.Find ("Nugget").particleSystem.Play ();
		} else if(GameManager.Instance.s_DialogObjectName.Equals("Salad")){
			GameManager.Instance.i_Selectedsalad = pItemNumber;
			GameManager.Instance.b_isSalad = true;
			
			_Ssalad = GameObject.Find ("saladOntalbe").GetComponent<tk2dSprite> ();
			if (_Ssalad != null) {
				GameObject.Find ("Nugget").particleSystem.Play ();
			}
			_Ssalad.SetSprite(_Ssalad.Collection.GetSpriteIdByName("salad_"+ GameManager.Instance.i_Selectedsalad));
		}
	}

	/// <summary>
	/// Scene indices loaded from this scene: forward 2, backward 3, back button 7, home 1.
	/// </summary>
	public void Frwrd()
	{
		GameObject.Find ("BtnPress").audio.Play ();
		
		Application.LoadLevel(2);	}
	public void backward()
	{
		GameObject.Find ("BtnPress").audio.Play ();
		// The extra click plays only when sound is enabled and Btnclick has been set.
		if (GameManager.Instance.sound == true && Btnclick != null) {
			Btnclick.audio.Play ();
		}
		Application.LoadLevel(3);
	}
	public void EatBtnPress1(){
		EatBtnPress.SetActive (false);
		GameObject.Find ("BtnPress").audio.Play ();
		// Slides the button bar to a fixed world position over one second with iTween, then raises
		// the shared eatscript flag that Start cleared.
		iTween.MoveTo (buttons, iTween.Hash ("x",-4.525352f,"y", -0.4851795f, "time",1.0f));
		GameManager.Instance.eatscript = true;
	}
	public void Homebtnpress()
	{
		GameObject.Find ("BtnPress").audio.Play ();
		Application.LoadLevel (1);
		Destroy (GameObject.Find ("InGameMusic"));
	}
	public void Bckbtnup()
	{
		GameObject.Find ("BtnPress").audio.Play ();
		Application.LoadLevel(7);
	}
}
