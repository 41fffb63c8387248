/*
 * Runs the tray scene as a chain of stages, each fired once when its flag turns from true to
 * false. Pressing the item bowl and then the chicken bowl drops each below a y threshold, which
 * Update turns into a pour whose iTween callbacks put the contents on the tray and slide the bowl
 * away. After both pours the spoon enters, and moving it inside a fixed rectangle fades the bowl
 * contents out and the tray chicken in, then brings in the shape panel. A shape button sets
 * GameManager's shape flags and the slot sprites, each of three cut slots plays its animation when
 * pressed, and after all three the success effects run.
 */
using UnityEngine;

public class TrayScene : MonoBehaviour {
	GameObject chicken;
	GameObject chickenintray;
	GameObject shape;
	GameObject shape1;
	GameObject shape2;
	GameObject ShapeSlecet;
	GameObject bowl,spoon,itemBowl,item;
	/// <summary>
	/// Each flag starts true and is set false once its stage has run, so the matching block in
	/// Update fires only once.
	/// </summary>
	bool ischickendone=true, ischickerspreaddone=true, itemBowldone=true;
	GameObject GreatJob;
	GameObject Sparkle;
	ParticleSystem SparkelParticalSystem;
	/// <summary>
	/// Alpha of the bowl item and the bowl chicken during spreading, counting down from 1 while
	/// chickencounter counts up from 0.
	/// </summary>
	float checkcounterdec=1f;
	/// <summary>
	/// chicken1 to chicken3 record that cut slots one to three were pressed; alldone limits the
	/// success step to a single run.
	/// </summary>
	bool chicken1,chicken2,chicken3,alldone=true;
	
	GameObject Forward;
	
	void Start () {
		chicken = GameObject.Find ("Chicken");
		chickenintray = GameObject.Find ("ChickeninTray");
		shape = GameObject.Find ("ShapeCutt");
		shape1 = GameObject.Find ("ShapeCutt1");
		shape2 = GameObject.Find ("ShapeCutt2");
		bowl = GameObject.Find ("BowelChicken");
		spoon = GameObject.Find ("Spoon");
		itemBowl = GameObject.Find ("BowlUpper");
		item = GameObject.Find ("Bowlitem");
		ShapeSlecet = GameObject.Find ("Shapes");
		GreatJob = GameObject.Find ("GreatJob");
		Sparkle = GameObject.Find ("Nugget");
		// Forward and the three shape slots are looked up before they are deactivated below,
		// because GameObject.Find does not return inactive objects.
		Forward = GameObject.Find ("Forward");
		
		_ItemSprite = item.GetComponent<tk2dSprite>();
		
		// When GameManager's i_selectvag is 1 the bowl item shows the "salry_in_bowl" sprite; any
		// other value keeps the scene's sprite.
		if(GameManager.Instance.i_selectvag==1){
			_ItemSprite.SetSprite(_ItemSprite.Collection.GetSpriteIdByName("salry_in_bowl"));
		}
		shape.SetActive (false);
		shape1.SetActive (false);
		shape2.SetActive (false);
		Forward.SetActive (false);
		
		// The tray chicken starts fully transparent and is faded in by the spoon stage.
		chickenintray.transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		
		_CuttSprite=shape.GetComponent<tk2dSprite>();
		_CuttSprite1=shape1.GetComponent<tk2dSprite>();
		_CuttSprite2=shape2.GetComponent<tk2dSprite>();
		
		SparkelParticalSystem=Sparkle.GetComponent<ParticleSystem>();
		SparkelParticalSystem.transform.renderer.sortingOrder=45;
		// The item bowl pulses to mark it as the first to press; bowlpress stops this tween.
		Utils.ZoomInOutModifier(itemBowl,0.5f,1.05f,1.05f,0);
	}
	
	void Update () {
		
		// On Android the back key returns to build index 3, the same scene Bckbtnup loads.
		if(Application.platform==RuntimePlatform.Android){
			if(Input.GetKeyDown(KeyCode.Escape)){
				Application.LoadLevel(3);
			}
		}
		
		// bowlpress and chickenbowlpress move a bowl down to y -0.932151, which is below this
		// -0.7645637 threshold and starts the pour. The bowl moves over the tray and turns 180
		// degrees, and the end of the rotation calls postFallChicken.
		if(bowl.transform.position.y<-0.7645637f && ischickendone){
			iTween.MoveTo (bowl, iTween.Hash("x",0.30601182f, "y",0.1177291f,"time",0.5f));
			iTween.RotateTo (GameObject.Find ("BowelChicken"), iTween.Hash("z",180,"speed",500f, "time",0.2f, "onComplete","postFallChicken", "onCompleteTarget",gameObject));
		
			ischickendone=false;
		}
		// The same pour for the item bowl, ending in postFallCheze.
		if(itemBowl.transform.position.y<-0.7645637f &&itemBowldone){
			
			iTween.MoveTo (itemBowl, iTween.Hash("x",0.30601182f, "y",0.1177291f,"time",0.5f));
			iTween.RotateTo (itemBowl, iTween.Hash("z",180,"speed",500f, "time",0.2f, "onComplete","postFallCheze", "onCompleteTarget",gameObject));
			
			itemBowldone=false;
		}
		
		// The spoon counts only inside x -0.2637942 to 1.728886 and y -2.903903 to -0.6269277, and
		// only until the spread finishes.
		if(spoon.transform.position.x>-0.2637942f){
			if(spoon.transform.position.x<1.728886f){
				if(spoon.transform.position.y>-2.903903f){
					if(spoon.transform.position.y<-0.6269277f &&ischickerspreaddone){
						Debug.Log("Condition");
						// Only a changed y advances the spread, so purely horizontal spoon motion
						// does nothing; currentposx is recorded but never compared.
						if(spoon.transform.position.y!=currentposy){
							currentposx=spoon.transform.position.x;
							currentposy=spoon.transform.position.y;
							chickencounter=chickencounter+0.007f;
							checkcounterdec=checkcounterdec-0.007f;
							chickenintray.transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,chickencounter);
							item.transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,checkcounterdec);
							chicken.transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,checkcounterdec);
							// Starting from 0 and 1, chickencounter passes 0.97 after 139 steps
							// (0.973), and checkcounterdec is already below 0.1 after 129, so
							// about 139 counted frames end the spread.
							if(chickencounter>0.97f &&checkcounterdec<0.1f){
								Debug.Log("Inside the game");
								iTween.MoveTo(ShapeSlecet,iTween.Hash("x",-0.3810406f,"time",0.5f));
								iTween.MoveTo(spoon,iTween.Hash("x",5.0f,"time",0.5f));
								ischickerspreaddone=false;
							}
						}
					}
				}
			}
		}
		
		
		
		// Both bowls must have poured before the spoon slides in, and isitemdone limits this to
		// one call.
		if(!ischickendone && !itemBowldone && isitemdone){
			postFallspoon();
			isitemdone=false;
		}
		
		// Success runs only after all three cut slots have been pressed, in any order.
		if(chicken1 && chicken2 && chicken3 &&alldone){
			greatjob();
			alldone=false;
		}
	}
	/// <summary>
	/// Called when the bowl's rotation ends. The chicken is reparented under TraySceneObject so it
	/// stays behind when the bowl leaves, then placed on the tray and turned upright before
	/// postFallBowl sends the bowl to x 5.
	/// </summary>
	public void postFallChicken(){
		chicken.transform.parent = GameObject.Find ("TraySceneObject").transform;
		iTween.MoveTo(chicken, iTween.Hash("x", 0.238538f,"y", -1.720788f,"time",0.1f));
		iTween.RotateTo (chicken, iTween.Hash("z",0,"speed",500f, "time",0.2f, "onComplete","postFallBowl", "onCompleteTarget",gameObject));
	}
	/// <summary>
	/// The item bowl's counterpart of postFallChicken. It also starts the chicken bowl pulsing to
	/// mark it as next, since chickenbowlpress does nothing until the item bowl has poured.
	/// </summary>
	public void postFallCheze(){
		item.transform.parent = GameObject.Find ("TraySceneObject").transform;
		iTween.MoveTo(item, iTween.Hash("x", 0.238538f,"y", -1.720788f,"time",0.1f));
		iTween.RotateTo (item, iTween.Hash("z",0,"speed",500f, "time",0.2f, "onComplete","postFallchez", "onCompleteTarget",gameObject));
		
		Utils.ZoomInOutModifier(bowl,0.5f,1.1f,1.1f,0);
	}
	public void postFallBowl(){
		iTween.MoveTo (GameObject.Find("BowelChicken"), iTween.Hash("x",5,"time",0.5f));
	}
	/// <summary>
	/// Slides the spoon in with a bounce, and then Spoonanim starts its repeating vertical move.
	/// </summary>
	public void postFallspoon(){
		iTween.MoveTo (spoon, iTween.Hash("x",0.919683f,"time",0.5f,"easeType", iTween.EaseType.easeOutBounce,"onComplete","Spoonanim","onCompleteTarget",gameObject));
	}
	public void postFallchez(){
		iTween.MoveTo (GameObject.Find("BowlUpper"), iTween.Hash("x",5,"time",0.5f));
	}
	
	/// <summary>
	/// Each shape button sets exactly one of GameManager's three shape flags and gives all three
	/// cut slots the same sprite, looked up in the first slot's collection, so the slots must share
	/// a collection. First maps to pan_2 and anim_shape_2, second to pan_1 and anim_shape_1, third
	/// to pan_3 and anim_shape_3.
	/// </summary>
	public void FirstShapeSelect(){
		GameObject.Find("BtnPress").audio.Play();
		Utils.ZoomInOutModifier(shape,0.5f,1.05f,1.05f,0);
		Utils.ZoomInOutModifier(shape1,0.5f,1.05f,1.05f,0);
		Utils.ZoomInOutModifier(shape2,0.5f,1.05f,1.05f,0);
		GameManager.Instance.b_firstshapeselect=true;
		GameManager.Instance.b_secondshapeselect=false;
		GameManager.Instance.b_thirdshapeselect=false;
		_CuttSprite.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("pan_2"));
		_CuttSprite1.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("pan_2"));
		_CuttSprite2.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("pan_2"));
		shape.SetActive(true);
		shape1.SetActive(true);
		shape2.SetActive(true);
	}
	public void SecondShapeSelect(){
		GameObject.Find("BtnPress").audio.Play();
		Utils.ZoomInOutModifier(shape,0.5f,1.05f,1.05f,0);
		Utils.ZoomInOutModifier(shape1,0.5f,1.05f,1.05f,0);
		Utils.ZoomInOutModifier(shape2,0.5f,1.05f,1.05f,0);
		GameManager.Instance.b_firstshapeselect=false;
		GameManager.Instance.b_secondshapeselect=true;
		GameManager.Instance.b_thirdshapeselect=false;
		_CuttSprite.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("pan_1"));
		_CuttSprite1.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("pan_1"));
		_CuttSprite2.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("pan_1"));
		shape.SetActive(true);
		shape1.SetActive(true);
		shape2.SetActive(true);
	}
	public void thirdShapeSelect(){
		GameObject.Find("BtnPress").audio.Play();
		Utils.ZoomInOutModifier(shape,0.5f,1.05f,1.05f,0);
		Utils.ZoomInOutModifier(shape1,0.5f,1.05f,1.05f,0);
		Utils.ZoomInOutModifier(shape2,0.5f,1.05f,1.05f,0);
		GameManager.Instance.b_firstshapeselect=false;
		GameManager.Instance.b_secondshapeselect=false;
		GameManager.Instance.b_thirdshapeselect=true;
		_CuttSprite.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("pan_3"));
		_CuttSprite1.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("pan_3"));
		_CuttSprite2.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("pan_3"));
		shape.SetActive(true);
		shape1.SetActive(true);
		shape2.SetActive(true);
	}
			
	/// <summary>
	/// Plays the chosen shape's cut animation on cutt_anim and removes ShapeCutt's button so the
	/// slot cannot be pressed again; the anim_shape_1 case also lifts the animator by 0.1.
	/// StartAnim2 and StartAnim3 do the same for the other two slots.
	/// </summary>
	public void StartAnim(){
		GameObject.Find("BtnPress").audio.Play();
		
		iTween.Stop(shape);
		iTween.Stop(shape1);
		iTween.Stop(shape2);
		
		if ( GameManager.Instance.b_firstshapeselect == true ) {
			GameObject.Find("cutt_anim").GetComponent<tk2dSpriteAnimator>().Play("anim_shape_2");
			Destroy(GameObject.Find ("ShapeCutt").GetComponent<tk2dButton>());
		} else if (GameManager.Instance.b_secondshapeselect == true){
			Destroy(GameObject.Find ("ShapeCutt").GetComponent<tk2dButton>());
			GameObject.Find("cutt_anim").GetComponent<tk2dSpriteAnimator>().Play("anim_shape_1");
			GameObject.Find("cutt_anim").transform.position = new Vector2(GameObject.Find("cutt_anim").transform.position.x, GameObject.Find("cutt_anim").transform.position.y +.1f);
		} else if ( GameManager.Instance.b_thirdshapeselect == true){
			Destroy(GameObject.Find ("ShapeCutt").GetComponent<tk2dButton>());
			GameObject.Find("cutt_anim").GetComponent<tk2dSpriteAnimator>().Play("anim_shape_3");
		}
		chicken1=true;
	}
	public void StartAnim2(){
		GameObject.Find("BtnPress").audio.Play();
		
		iTween.Stop(shape);
		iTween.Stop(shape1);
		iTween.Stop(shape2);
		
		if ( GameManager.Instance.b_firstshapeselect == true ) {
			Destroy(GameObject.Find ("ShapeCutt1").GetComponent<tk2dButton>());
			Destroy(GameObject.Find ("cutt_anim1").GetComponent<tk2dButton>());
			GameObject.Find("cutt_anim1").GetComponent<tk2dSpriteAnimator>().Play("anim_shape_2");
		} else if (GameManager.Instance.b_secondshapeselect == true){
			Destroy(GameObject.Find ("ShapeCutt1").GetComponent<tk2dButton>());
			GameObject.Find("cutt_anim1").GetComponent<tk2dSpriteAnimator>().Play("anim_shape_1");
			GameObject.Find("cutt_anim1").transform.position = new Vector2(GameObject.Find("cutt_anim1").transform.position.x, GameObject.Find("cutt_anim1").transform.position.y +.1f);
		} else if ( GameManager.Instance.b_thirdshapeselect == true){
			Destroy(GameObject.Find ("ShapeCutt1").GetComponent<tk2dButton>());
			GameObject.Find("cutt_anim1").GetComponent<tk2dSpriteAnimator>().Play("anim_shape_3");
		}
		chicken2=true;
	
		
	}
	public void StartAnim3(){
		
		GameObject.Find("BtnPress").audio.Play();
		
		iTween.Stop(shape);
		iTween.Stop(shape1);
		iTween.Stop(shape2);		
		
		if ( GameManager.Instance.b_firstshapeselect == true ) {
			Destroy(GameObject.Find ("ShapeCutt2").GetComponent<tk2dButton>());
			GameObject.Find("cutt_anim2").GetComponent<tk2dSpriteAnimator>().Play("anim_shape_2");
		} else if (GameManager.Instance.b_secondshapeselect == true){
			Destroy(GameObject.Find ("ShapeCutt2").GetComponent<tk2dButton>());
			GameObject.Find("cutt_anim2").GetComponent<tk2dSpriteAnimator>().Play("anim_shape_1");
			GameObject.Find("cutt_anim2").transform.position = new Vector2(GameObject.Find("cutt_anim2").transform.position.x, GameObject.Find("cutt_anim2").transform.position.y +.1f);
		} else if ( GameManager.Instance.b_thirdshapeselect == true){
			Destroy(GameObject.Find ("ShapeCutt2").GetComponent<tk2dButton>());
			GameObject.Find("cutt_anim2").GetComponent<tk2dSpriteAnimator>().Play("anim_shape_3");
		}
		
		chicken3=true;
	}
	
	public void Frwrdbtnup(){
		GameObject.Find("BtnPress").audio.Play();
		// Build index 6 is the next scene, and the Forward button is only shown after greatjob.
		Application.LoadLevel(6);
	}
	public void Bckbtnup(){
		GameObject.Find("BtnPress").audio.Play();
		Application.LoadLevel(3);
	}
	/// <summary>
	/// Alpha of the tray chicken, rising from 0 as the spoon spreads.
	/// </summary>
	float chickencounter=0f;
	bool isitemdone=true;
	float currentposx,currentposy;
	tk2dSprite _CuttSprite,_CuttSprite1,_CuttSprite2;
	tk2dSprite _ItemSprite;
	
	public void bowlpress(){
		GameObject.Find("BtnPress").audio.Play();
		// Stops the pulse from Start and removes the button so the bowl can be sent down only
		// once. Dropping to y -0.932151 lets Update start the pour.
		iTween.Stop(itemBowl);
		
		Destroy(itemBowl.GetComponent<tk2dButton>());
		iTween.MoveTo (itemBowl, iTween.Hash("y",-0.932151f,"time",1.0f));
	}
	public void chickenbowlpress(){
		
		GameObject.Find("BtnPress").audio.Play();
		
		// The chicken bowl responds only after the item bowl's pour has started, which keeps the
		// two pours in order.
		if(!itemBowldone){
			Destroy(bowl.GetComponent<tk2dButton>());
			iTween.Stop(bowl);
			iTween.MoveTo(bowl,iTween.Hash("y",-0.932151f,"time",1.0f));
		}
	}
	public void Spoonanim(){
		// Repeats a vertical move of the spoon to y -2.074827; Update's spread check counts frames
		// in which the spoon's y changes.
		iTween.MoveTo (spoon, iTween.Hash("y",-2.074827f,"time",1.0f,"easeType", iTween.EaseType.easeOutBack,"looptype", iTween.LoopType.loop));
	}
	
	public void greatjob(){
	
		// Drops the GreatJob banner into view, plays the sparkle and the sound, shows the Forward
		// button and slides the shape panel off to x 5.
		iTween.MoveTo(GameObject.Find("GreatJob"),iTween.Hash("y",-1.063561f,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce));
	
		SparkelParticalSystem.Play();
		GameObject.Find("NuggetSound").audio.Play();
		
		Forward.SetActive(true);
	
		iTween.MoveTo(GameObject.Find("Shapes"),iTween.Hash("x",5,"time",1.0f));
	}
}
