/*
 * Tilts the object 5 degrees, then swings it to -5 degrees and back in an endless linear
 * ping-pong.
 */
using UnityEngine;


public class ButtonEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate (new Vector3 (0,0,5));
		iTween.RotateTo(gameObject,iTween.Hash("z", -5f, "loopType", iTween.LoopType.pingPong, "speed",45.0f,"easeType",iTween.EaseType.linear));
		
	}

	void Update () {
	
	}

}
