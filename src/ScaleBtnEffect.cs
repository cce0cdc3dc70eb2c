/*
 * Pulses the object's scale between its current size and 1.1×1.1 with an elastic ping-pong loop
 * lasting 0.5 s each way.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

        iTween.ScaleTo(this.gameObject,iTween.Hash("x",1.1f,"y",1.1f,
		                                           "time",0.5f,"easetype",
		                                           iTween.EaseType.easeOutElastic,"loopType",
		                                           iTween.LoopType.pingPong));

	}
}
