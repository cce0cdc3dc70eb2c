using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Target is captured once at Start: 0.2 right of the start point, z pinned to -1.
		iTween.MoveTo (this.gameObject,
		               iTween.Hash("position" , new Vector3(
			this.gameObject.transform.position.x+0.2f,
			this.gameObject.transform.position.y ,-1.0f),"easeType",iTween.EaseType.easeOutSine,
		            "time",0.5f,"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
