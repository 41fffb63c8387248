/*
 * Slides the object linearly to (finalx, finaly) over time seconds, then a coroutine snaps it to
 * (initialx, initialy) and restarts the move, looping forever.
 */
using UnityEngine;
using System.Collections;

public class CloudEffect : MonoBehaviour
{

void Start()
{
		moveLeft ();
}
	
	void moveLeft(){

		StartCoroutine (reposition());
		iTween.MoveTo (gameObject,iTween.Hash("x",finalx,"y",finaly,"time",time,"easeType",iTween.EaseType.linear));
	
	
	}
	
	IEnumerator reposition(){
	
		yield return new WaitForSeconds(time);
		
		gameObject.transform.position = new Vector2(initialx,initialy);
		moveLeft();
	
	}

	public float time, initialx,initialy,finalx,finaly;
void Update()
{
}
}
