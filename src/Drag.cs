using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {

	
	//These are private fields, which means they are only available in this class/script
	private Vector3 screenPoint;
	private Vector3 offset;
	private bool oprationdone = true;

	//This callback lets other scripts know when the user presses the object
	public event System.Action ActionDownEvent;

	//And this is for knowing when the user start dragging the object
	public event System.Action ActionMoveEvent;

	//And there is the last callback that we will look for, which is when the user stop dragging/release the object
	public event System.Action ActionUpEvent;

	// Use this for initialization
	private void Awake() 
	{

		if(gameObject== GameObject.Find("Nugget1")){
			GameManager.Instance.positionnuggetx=GameObject.Find("Nugget1").transform.position.x;
			GameManager.Instance.positionnuggety=GameObject.Find("Nugget1").transform.position.y;


		}
	

		if(gameObject== GameObject.Find("Nugget2")){
			GameManager.Instance.positionnuggetx=GameObject.Find("Nugget2").transform.position.x;
			GameManager.Instance.positionnuggety=GameObject.Find("Nugget2").transform.position.y;
			
			
		}
		
		
		if(gameObject== GameObject.Find("Nugget3")){
			GameManager.Instance.positionnuggetx=GameObject.Find("Nugget3").transform.position.x;
			GameManager.Instance.positionnuggety=GameObject.Find("Nugget3").transform.position.y;
			
			
		}

	}




	//When the user presses, we want to grab the object that user start dragging
	void OnMouseDown() 
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor = false;


		if (ActionDownEvent != null) 
		{
			ActionDownEvent ();
		}
	}






	//When the user move/drag the object, then this function will be called
	void OnMouseDrag() 
	{
		//Save the coordinate for the mouse z-axist into mousePoint
		Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		//Convert that again into world coordinate better for consistent calculation
		Vector3 pos = Camera.main.ScreenToWorldPoint(mousePoint) + offset;
		if(gameObject!= GameObject.Find("Blades")) transform.position = pos;






		if(gameObject== GameObject.Find("Blades")){
			if (pos.y <0.4115198f){

					if(pos.y >-0.3269417f){
						transform.position= new Vector2(1f,pos.y);
					}

			}




		}
		if (ActionMoveEvent != null) 
		{
			ActionMoveEvent ();
		}



		if(gameObject== GameObject.Find("Nugget1")){
			
			GameManager.Instance.Nugget=(GameObject.Find("Nugget1"));
			GameManager.Instance.NuggetDone=true;


		}

		if(gameObject== GameObject.Find("Nugget2")){
			
			GameManager.Instance.Nugget=(GameObject.Find("Nugget2"));
			GameManager.Instance.NuggetDone=true;
			
			
		}

		if(gameObject== GameObject.Find("Nugget3")){
			
			
			GameManager.Instance.Nugget=(GameObject.Find("Nugget3"));
			GameManager.Instance.NuggetDone=true;
			
		}
	}



	//And lastly OnMouseUp when the user release the object
	void OnMouseUp() 
	{      
		Screen.showCursor = true;

		if (ActionUpEvent != null) 
		{
			//We just release, then we will do the ActionUp
			ActionUpEvent ();
		}



		if(gameObject== GameObject.Find("Meet")){
			GameObject.Find("Meet").transform.position= new Vector2(-1.335547f,-1.973308f);
			
		}

		if(gameObject== GameObject.Find("Salt")){
			GameObject.Find("Salt").transform.position= new Vector2(1.02741f,-0.7042922f);
			
		}

		if(gameObject== GameObject.Find("Peeper")){
			GameObject.Find("Peeper").transform.position= new Vector2(0.01164946f,-0.8877594f);
			
		}

		if(gameObject== GameObject.Find("Nuggetboil1")){
			GameObject.Find("Nuggetboil1").transform.position= new Vector2(-0.7551731f,0.386409f);
			
		}


		if(gameObject== GameObject.Find("Nuggetboil2")){
			GameObject.Find("Nuggetboil2").transform.position= new Vector2(0.01398468f,-0.002132475f);
			
		}

		if(gameObject== GameObject.Find("Nuggetboil3")){
			GameObject.Find("Nuggetboil3").transform.position= new Vector2(0.8344545f,0.3831204f);
			
		}




	}

}
