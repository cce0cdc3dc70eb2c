using UnityEngine;

public class MoveTo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}


	/// <summary>
	/// Sets x and y only, so z is unchanged; oncompletefunction is sent to obj when the move ends.
	/// </summary>
	public void Moveto(GameObject target,float X,float Y,float time,float delaytime,iTween.EaseType easingEffect,string oncompletefunction,GameObject obj){

		iTween.MoveTo (target,
		               iTween.Hash ("x", X, "y", Y, "time",time,"delay",delaytime,"easetype",easingEffect,"oncomplete",oncompletefunction,"oncompletetarget",obj));

	}
	// Update is called once per frame
	void Update () {
	
	}
}
