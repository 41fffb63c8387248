using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragColor : MonoBehaviour {

	
	//These are private fields, which means they are only available in this class/script
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject MaskClones;
	public GameObject MaskObject;
	//This callback lets other scripts know when the user presses the object
	public event System.Action ActionDownEvent;

	//And this is for knowing when the user start dragging the object
	public event System.Action ActionMoveEvent;

	//And there is the last callback that we will look for, which is when the user stop dragging/release the object
	public event System.Action ActionUpEvent;



	//When the user presses, we want to grab the object that user start dragging
	void OnMouseDown() 
	{

		MaskClones= GameObject.Find("MaskClone");
		MaskObject= GameObject.Find("DepthMask");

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
		transform.position = pos;





		GameObject temp= (GameObject) Instantiate(MaskObject,new Vector3(pos.x-0.55f,pos.y,0),Quaternion.identity);
		temp.transform.parent= MaskClones.transform;
		temp.transform.position=new Vector3(pos.x,pos.y,0);



		if (ActionMoveEvent != null) 
		{
			ActionMoveEvent ();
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

	}

}
