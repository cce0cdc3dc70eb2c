/*
 * Scrolls the main texture horizontally over time and starts two named particle systems drawn at
 * sorting order 50.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {

	public float speed;

	Vector2 savedOffset ;
	// Use this for initialization
	void Start () {
	
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
		GameObject.Find ("collision").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("collision").GetComponent<ParticleSystem>().Play ();

		
		GameObject.Find ("partical1").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("partical1").GetComponent<ParticleSystem>().Play ();

	}
	
	// Update is called once per frame
	void Update () {

		// The offset wraps into the range 0 to 1. For example, speed 0.25 at time 6 gives 1.5,
		// which becomes 0.5.
		float x = Mathf.Repeat (Time.time *speed, 1);
		Debug.Log ("X1 :" + x);
		Vector2 offset = new Vector2 (x,0);

		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex" , offset);
	}
	void OnDisable(){
	
		// Restores the saved offset because changes to sharedMaterial affect every renderer that
		// uses it.
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex",savedOffset);

	}
}
