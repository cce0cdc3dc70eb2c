/*
 * Starts an elastic ping-pong squash of x to 0.9. When that tween reports completion, scaleeffect
 * begins a slower y squash to 0.9 over 0.8 s.
 */
using UnityEngine;

public class jellyeffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		iTween.ScaleTo (this.gameObject,iTween.Hash
		               ("x",0.9f,"y",1.0f,
		                "time",0.3f,"easetype", iTween.EaseType.easeOutElastic,
		                "loopType", iTween.LoopType.pingPong,
		                "oncomplete", "scaleeffect", "oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// iTween finds this method by its name string, so a rename breaks the callback.
	/// </summary>
	void scaleeffect(){
		
		iTween.ScaleTo (this.gameObject,iTween.Hash("x",1.0f,"y",0.9f,
		                                            "time",0.8f,
		                                            "easetype",iTween.EaseType.easeOutElastic,
		                                            "loopType",iTween.LoopType.pingPong));
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
