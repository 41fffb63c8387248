/*
 * Tilts the object to 5 degrees, then swings it between 5 and -5 degrees on z forever.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour
{

void Start() {
	
	gameObject.transform.Rotate(new Vector3(0,0,5.0f));
	iTween.RotateTo (gameObject,iTween.Hash("z",-5,"loopType",iTween.LoopType.pingPong,"speed",45,"easeType",iTween.EaseType.linear));


}

void Update()
{
}
}
