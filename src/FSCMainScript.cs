/*
 * Handles a closing screen where clicks inside a fixed area stamp copies of a mask object,
 * together with screenshot saving and Facebook photo sharing. Update forwards clicks to AddMask
 * while GameManager.Instance.eatscript is set. Sharing runs as a callback chain: init, login, a
 * coroutine that posts a PNG of the screen to me/photos, then Callback, which hides the wait
 * dialog and logs out. The button toggles depend on the object Start stores in
 * GameManager.Instance.BtnHome.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;


public class FSCMainScript : MonoBehaviour {

	private static FSCMainScript instance;
	/// <summary>
	/// Finds the first active FSCMainScript on first use and caches it; the result stays null if
	/// the scene has none.
	/// </summary>
	public static FSCMainScript Instance
	{
		get 
		{

			if (instance == null)
			{
				instance = (FSCMainScript) FindObjectOfType(typeof(FSCMainScript));
			}
			return instance;
		}
	}

	private GameObject BtnReplay ,BtnCapture ,BtnFacebook;

	private Vector3 screenPoint;
	private Vector3 offset;

	// Use this for initialization
	void Start () 
	{	
		GameManager.Instance.BtnHome = GameObject.Find("buttons");	
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if (GameManager.Instance.eatscript && Input.GetMouseButtonDown (0))
		{
			// Converts the click from screen pixels to world units so AddMask can test it against
			// a world-space rectangle.
			Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			AddMask (point.x, point.y);
		}
	}
	
	public void FacebookButtonUp()
	{
		AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.obj.Call("isNetworkOnline");
	}

	public void CaptureButtonUp()
	{
		CaptureScreen();
		FlurryAgent.Instance.logEvent("Capture");
	}

	void CallFBInit()
	{
		Debug.Log("inside the fb intit");
		FB.Init(OnInitComplete, OnHideUnity, null);  
	}

	/// <summary>
	/// Login starts as soon as init finishes. The buttons stay hidden until LoginCallback
	/// re-enables them, whether or not the login succeeds.
	/// </summary>
	void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		CallFBLogin();
		disableButtons();
	}
	void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}

	void CallFBLogin()
	{
		FB.Login("email,publish_actions", LoginCallback);
	}
	
	void LoginCallback(FBResult result)
	{
		if (FB.IsLoggedIn) 
		{
			StartCoroutine (TakeScreenshot ());
			
			//Shows the wait dialog
			AdsHandler.Instance.loadAndroidNative ();
			AdsHandler.Instance.obj.Call ("showWaitDialog");

			enableButtons();
		}
		else
		{
			enableButtons();
			Debug.Log ("The use is not logged in properly **");
		}
		
		Debug.Log("LoginCallback****** Called****");
	}

	IEnumerator TakeScreenshot()
	{
		// ReadPixels has to run after the frame has finished rendering, so the coroutine first
		// waits for the end of the frame.
		yield return new WaitForEndOfFrame();	
		
		int width = Screen.width; 
		int height = Screen.height; 
		var tex = new Texture2D(width, height, TextureFormat.RGB24, false); 
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0); 
		tex.Apply(); 
		
		byte[] screenshot = tex.EncodeToPNG();
		Destroy(tex);
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
		wwwForm.AddField("message", "Hey kids! Here is our new kitchen game Nuggets Maker. A very exciting kitchen adventure for boys and girls. Isn't it exciting? So download it now for free and enjoy!\n" + "https://play.google.com/store/apps/details?id=com.zalvozo.nugget.maker");
		
		FB.API("me/photos", Facebook.HttpMethod.POST, Callback, wwwForm);
	}
	
	void Callback(FBResult result)
	{	
		//hides the wait dialog
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call ("hideWaitDialog");

		// Logout runs on every result, success or error, so each share needs a fresh login.
		CallFBLogout ();

		if (result.Error != null )
		{
			Debug.Log ("Error Response:\n" + result.Error);
		}
		else if (!ApiQuery.Contains ("/picture") )
		{
			Debug.Log ("Success Response:\n" + result.Text);

			//Shows the toast message
			AdsHandler.Instance.obj.Call("showToast",new object[] {"Photo posted successfully !"});
			FlurryAgent.Instance.logEvent("Facebook Share Successful");
		}
		else
		{
			Debug.Log("Success Response:\n");
		}
	}

	void CallFBLogout()
	{
		FB.Logout();
	}

	public string ApiQuery = string.Empty;

	public void disableButtons()
	{
		GameManager.Instance.BtnHome.SetActive(false);
	}

	public void enableButtons()
	{
		GameManager.Instance.BtnHome.SetActive(true);
	}

	
	public void CaptureScreen()
	{
		disableButtons ();

		//Shows the progress dialog
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call ("showProgressDialog");

		string fileName="screenshot.png";		
		// On mobile, Unity writes this relative file name under persistentDataPath after the frame
		// renders. screenShotCapture later passes that folder to the native side and restores the
		// buttons.
		Application.CaptureScreenshot(fileName);
				
		Debug.Log ("Application Data-->" + Application.persistentDataPath);
	}

	public void screenShotCapture()
	{
		AdsHandler.Instance.obj.Call ("savePhoto", new object[] {Application.persistentDataPath});
		enableButtons ();

		AdsHandler.Instance.obj.Call("showToast",new object[] {"Wallpaper personalized successfully !"});
	}
	
	void ResetAccScene ()
	{
		GameObject.Find("ParticleFirst").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ParticleSecond").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ParticleThird").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ParticleFourth").GetComponent<ParticleSystem>().Stop();	
	}

	public void AddMask(float x, float y)
	{
		// Only clicks with x between -1.84 and 1.90 and y between -2.86 and -0.82 count. For
		// example, a click at (0, -1.5) plays the sound and places a DepthMask clone there at z 0,
		// while (0, 0) does nothing.
		if(x > -1.839602f && x < 1.903937f && y < -0.8226477f && y > -2.864578f)	
		{	
			GameObject.Find("EatSound").audio.Play();
			Instantiate(GameObject.Find("DepthMask"),new Vector3(x,y,0),Quaternion.identity);	
		}
	}
}
