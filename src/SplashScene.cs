/*
 * Counts launches and plays the splash sequence. Start adds one to the "rating_dialog" counter
 * that Main_Menu tests with % 3. The chicken move, the bubble animation and the dialog move are
 * then chained by callbacks, ending in loading level 1.
 */
using UnityEngine;

public class SplashScene : MonoBehaviour {
	// Use this for initialization
	
	GameObject Bubble_anim;
	
	void Start () {
		
		
		// On the first launch the default 0 becomes a stored 1.
		int i_rateUS = PlayerPrefs.GetInt("rating_dialog",0) +1;
		PlayerPrefs.SetInt("rating_dialog",i_rateUS);

		
		iTween.MoveTo(GameObject.Find("Chicken"),iTween.Hash("x",2.622196f,"y",-2.294002f,"easeType",iTween.EaseType.easeInOutBack,"time",1.0f,"oncomplete","Onchickenfinish","oncompletetarget",this.gameObject));
		Bubble_anim = GameObject.Find("Bubble_anim");
		// The object is cached before it is hidden, because GameObject.Find cannot find inactive
		// objects. Onchickenfinish reactivates it through this reference.
		Bubble_anim.SetActive(false);
		
		
		
		
		
	}
	
	void loadMain(){
		
		Application.LoadLevel (1);
		
		Debug.Log ("Going on next scene");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Onchickenfinish()
	{
		
		
		Bubble_anim.SetActive(true);
		GameObject.Find("Bubble_anim").GetComponent<tk2dSpriteAnimator>().Play();
		// Assigning with = replaces any earlier handler. complete runs when the bubble clip ends
		// and starts the dialog move.
		GameObject.Find("Bubble_anim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted=complete;
		
	}
	
	private void complete (tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		
		iTween.MoveTo(GameObject.Find("Dialog"),iTween.Hash("x",2.622196f,"y",-2.294002f,"easeType",iTween.EaseType.easeOutBounce,"time",1.0f,"oncomplete","LoadScene","oncompletetarget",this.gameObject));
		
	}
	
	
	public void LoadScene()
	{
		loadMain();
	}
	
}
