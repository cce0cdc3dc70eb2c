/*
 * Moves the object 0.2 left and 0.2 down and back again in an endless 0.5 s ping-pong, with z set
 * to 0.
 */
using UnityEngine;

public class arrowneweffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		iTween.MoveTo (this.gameObject, iTween.Hash("position" , new Vector3(
			this.gameObject.transform.position.x-0.2f ,this.gameObject.transform.position.y-0.2f,0), "easeType" , iTween.EaseType.easeOutSine , 
		               "time" ,0.5f,"loopType",iTween.LoopType.pingPong));
	}

}
