/*
 * Alternates two tk2dSprites every second, each made fully opaque while the other is hidden. Go1
 * and Go2 must both be assigned.
 */
using UnityEngine;

public class TreeEffect : MonoBehaviour {

	public GameObject Go1,Go2;
	// Use this for initialization
	void Start () {

		DoorOpenActive ();
	}
	
	void DoorOpenActive(){

		Go1.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);
		Go2.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0f);
		// Each method schedules the other, so the cycle continues until the object is disabled or
		// destroyed.
		Invoke ("DoorLeftActive", 1.0f);


	}

	void DoorLeftActive(){
	
		Go2.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);
		Go1.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0f);
		Invoke ("DoorOpenActive", 1.0f);
	}
	void Update () {
	
	}
}
