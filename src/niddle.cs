using UnityEngine;

public class niddle : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Tilts -5 degrees first, so from an upright start the swing runs about -5 to 5.
		this.gameObject.transform.Rotate(new Vector3(0,0,-5));

		iTween.RotateTo (this.gameObject,
		                iTween.Hash("z", 5, "loopType", iTween.LoopType.pingPong,"time",0.7f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
