/*
 * Turns a tk2d sprite into a clickable area. Each frame it tests the mouse against a screen
 * rectangle centred on the sprite. A press inside raises the parameterless event, and a release
 * inside raises the int event with nameOfParent. Start must cache the sprite before createRect can
 * read its bounds.
 */
using UnityEngine;
using System;

public class Dialogbtn : MonoBehaviour
{
	
	private tk2dSprite sprite;
	public event Action TouchDown_Click_Event;
	public event Action<int> TouchDown_Click_Event_with_int_params;
	public int nameOfParent;
	public Sprite texture1;
	public Sprite texture2;
	GameObject obj;
	private MeshRenderer render;
	iTween.EaseType easeType;
	float speed =10;
	
	// Use this for initialization
	void Start ()
	{
		sprite = GetComponent<tk2dSprite> ();
	}
	// Update is called once per frame
	void Update ()
	{
		
		// Unity's mouse y grows upward while Rect y grows downward, so y is flipped to match the
		// rectangle built in createRect.
		Vector2 mousePos = new Vector2 (Input.mousePosition.x, Screen.height-Input.mousePosition.y);
		if (Input.GetMouseButtonDown (0)) {
			if (createRect ().Contains (mousePos)) {
				if (TouchDown_Click_Event != null) {	
					TouchDown_Click_Event ();
				}
			}
		} else if (Input.GetMouseButtonUp (0)) {
			
			if (createRect().Contains (mousePos))
			{
				if(TouchDown_Click_Event_with_int_params != null)
				{
					TouchDown_Click_Event_with_int_params(nameOfParent);
				}
			}
		}
	}
	
	private Rect createRect() {
		// The box is centred on the object's screen point. Sprite bounds are scaled by 100 and
		// passed through Utils.getX/getY for width and height, then halved to find the left and
		// top edges.
		return new Rect(Camera.main.WorldToScreenPoint(transform.position).x - Utils.getX(sprite.GetBounds().size.x * 100.0f) / 2,
		                Screen.height - Camera.main.WorldToScreenPoint(transform.position).y - Utils.getY(sprite.GetBounds().size.y * 100.0f) / 2,
		                Utils.getX(sprite.GetBounds().size.x * 100.0f),
		                Utils.getY(sprite.GetBounds().size.y * 100.0f));
	}
	
}
