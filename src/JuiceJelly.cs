/*
 * Gives the object a fast elastic ping-pong scale to 1×1 on start. When that tween reports
 * completion, scaleeffect runs a second ping-pong that squashes y to 0.9 over 0.1 s.
 */
using UnityEngine;

public class JuiceJelly : MonoBehaviour {

	// Use this for initialization
	void Start () {

		iTween.ScaleTo (this.gameObject,iTween.Hash
		              ("x", 1.0f,"y",1.0f,
		 "time", 0.1f,"easetype", iTween.EaseType.easeOutElastic,
		 "loopType", iTween.LoopType.pingPong,
		 "oncomplete", "scaleeffect", "oncompletetarget",this.gameObject));

	}

	/// <summary>
	/// iTween calls this by its name string, so renaming the method breaks the link.
	/// </summary>
	void scaleeffect(){

		iTween.ScaleTo (this.gameObject,iTween.Hash("x",1.0f,"y",0.9f,
		                                            "time",0.1f,
		                                            "easetype",iTween.EaseType.easeOutElastic,
		                                            "loopType",iTween.LoopType.pingPong));

	}
	// Update is called once per frame
	void Update () {
	
	}
}
