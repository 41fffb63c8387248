using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(BoxCollider))]
public class DragLine : MonoBehaviour
{
	
	
	//These are private fields, which means they are only available in this class/script
	private Vector3 screenPoint;
	
	
	private Vector3 offset;
	private LineRenderer line;
	private bool isMousePressed;
	private List<Vector3> pointsList;
	private Vector3 mousePos;
	private bool oprationdone = true;
	
	//This callback lets other scripts know when the user presses the object
	public event System.Action	ActionDownEvent;
	
	//And this is for knowing when the user start dragging the object
	public event System.Action ActionMoveEvent;
	
	//And there is the last callback that we will look for, which is when the user stop dragging/release the object
	public event System.Action ActionUpEvent;
	
	
	
	
	// Use this for initialization
	void Awake() 
	{
		line = gameObject.AddComponent<LineRenderer>();
		line.material = new Material(Shader.Find("Sprites/Default")) ;
		line.material.color = Color.black;
		line.SetVertexCount(0);
		line.SetWidth(0.05f,0.05f);
		line.sortingOrder=9;
		line.useWorldSpace = true;
		isMousePressed = false;
		pointsList = new List<Vector3>();
	}
	
	
	
	//When the user presses, we want to grab the object that user start dragging
	void OnMouseDown() 
	{

		isMousePressed = true;
		line.SetVertexCount(pointsList.Count);


		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor = false;

		if (ActionDownEvent != null) 
		{
			ActionDownEvent();
		}
	}
	
	
	
	
	//When the user move/drag the object, then this function will be called
	void OnMouseDrag() 
	{
		//Save the coordinate for the mouse z-axist into mousePoint

		Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		//Convert that again into world coordinate better for consistent calculation
		Vector3 pos = Camera.main.ScreenToWorldPoint(mousePoint) + offset;
		transform.position = new Vector2 (pos.x+0.19f,pos.y-0.32f);



		mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		mousePos.z = 0.0f;

		if (!pointsList.Contains(pos))
		{

			pointsList.Add(pos);
			line.SetVertexCount(pointsList.Count);
			line.SetPosition(pointsList.Count - 1, pointsList[pointsList.Count - 1]);
		}




		
		
		
		if (ActionMoveEvent != null) 
		{
			ActionMoveEvent();
		}
	}
	
	
	
	//And lastly OnMouseUp when the user release the object
	void OnMouseUp() 
	{    
		isMousePressed = false;

		Screen.showCursor = true;
		
		if (ActionUpEvent != null) 
		{
			//We just release, then we will do the ActionUp
			ActionUpEvent();
		}
	}
	
}
