using UnityEngine;

public class BlinkEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

		EyeOpen ();
	}

	/// <summary>
	/// This method and EyeClose schedule each other, as TreeEffect does: the closed eye is hidden
	/// for two seconds, then shown for a moment.
	/// </summary>
	void EyeOpen(){

		this.gameObject.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0f);
		Invoke ("EyeClose", 2.0f);
	}

	void EyeClose(){

		this.gameObject.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);
		Invoke ("EyeOpen", 0.2f);
	}
}
