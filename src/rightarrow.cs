using UnityEngine;

public class rightarrow : MonoBehaviour{

	// Use this for initialization
	void Start () {
		
		// Mirror of LeftArrowEffect: 0.2 left of the start point, z pinned to -1.
		iTween.MoveTo (this.gameObject,
		               iTween.Hash("position" , new Vector3(this.gameObject.transform.position.x-0.2f ,this.gameObject.transform.position.y,-1), "easeType" , iTween.EaseType.easeOutSine , 
		            "time" ,0.5f,"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {	}}
