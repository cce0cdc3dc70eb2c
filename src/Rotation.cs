using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Speed, not time, sets the duration, so a larger gap to 180 degrees takes longer.
		iTween.RotateTo(this.gameObject,iTween.Hash("z",180f, "speed",2.0f,"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
