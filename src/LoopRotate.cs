using UnityEngine;

public class LoopRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		this.gameObject.transform.Rotate(new Vector3(0,0,0));
		// From a zero start angle, 1080 degrees (three turns) at speed 45 gives a 24-second loop.
		iTween.RotateTo(this.gameObject,
		                iTween.Hash("z",-1080.0f,
		            "loopType",iTween.LoopType.loop,"speed",45.0f, "easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
