/*
 * Lets the player drag a sprite with the mouse, and the sprite always snaps back to its starting
 * local position when released. A press pauses the object's iTween animation and, depending on
 * this object's name, shows a half-transparent hint sprite or enlarges a lipstick. Each drag frame
 * moves the object under the pointer, and release undoes those changes and stops some particle
 * effects and sounds. Other scripts follow the drag through the down, move and up events.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects that have a collider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragHandler : MonoBehaviour {
	
	private Vector3 screenPoint;
	/// <summary>
	/// This is the world-space gap between the object and the pointer at press time. It is added
	/// back on every drag frame, so the object keeps its grab point instead of jumping its center
	/// to the pointer.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// The local position captured in Start is where OnMouseUp returns the object.
	/// </summary>
	public Vector3 myPos;
	public int Sortorder;



	int flag1 = 0,flag2 = 0,flagb = 0;
	public Vector3 Pos;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	void Start(){
		myPos = transform.localPosition;
	
		// This needs a tk2dSprite on the same object; without one, GetComponent returns null and
		// Start throws.
		Sortorder =  this.gameObject.GetComponent<tk2dSprite>().SortingOrder;

	}

	void OnMouseDown(){

		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		

		// The paused tween stops animating during the drag, and OnMouseUp resumes it.
		iTween.Pause (this.gameObject);

		// The dragged object's name picks which scene object, found by name, is shown at alpha 0.5
		// as a hint; OnMouseUp sets that same object to alpha 0. The object must exist and be
		// active, because otherwise GameObject.Find returns null and the call throws.
		if (this.gameObject.name == "tempspotlight1") {

			GameObject.Find ("spotlight1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
		} 

		else if (this.gameObject.name == "tempspotlight2") {

			GameObject.Find ("spotlight2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);

		} else if (this.gameObject.name == "tempbackchair") {
		
			GameObject.Find ("backchair").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
		} else if (this.gameObject.name == "tempchair1") {
		
			GameObject.Find ("chair1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
		} else if (this.gameObject.name == "tempchair2") {
		
			GameObject.Find ("chair2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
		} else if (this.gameObject.name == "temptable") {
		
			GameObject.Find ("table").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
		} else if (this.gameObject.name == "temptablecover") {
		
			GameObject.Find ("tablecover").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
		} else if (this.gameObject.name == "tempcandelstand") {
		
			GameObject.Find ("candelstand").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
		} else if (this.gameObject.name == "tempjuice2") {
		
			GameObject.Find ("juice2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
		} else if (this.gameObject.name == "tempjuice1") {
		
			GameObject.Find ("juice1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
		} else if (this.gameObject.name == "boybuka") {
		
			GameObject.Find ("buka").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
		} else if (this.gameObject.name == "tempring") {
		
			GameObject.Find ("ring").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
		}

		// Lipsticks grow to 1.5 while held and go back to 1 on release; the z scale is set to 0 in
		// both cases.
		if (this.gameObject.name == "lipstick1") {
			GameObject.Find ("lipstick1").transform.localScale= new Vector3(1.5f,1.5f,0);
		} else if (this.gameObject.name == "lipstick2") {
			GameObject.Find ("lipstick2").transform.localScale= new Vector3(1.5f,1.5f,0);
		} else if (this.gameObject.name == "lipstick3") {
			GameObject.Find ("lipstick3").transform.localScale= new Vector3(1.5f,1.5f,0);
		} else if (this.gameObject.name == "lipstick4") {
			GameObject.Find ("lipstick4").transform.localScale= new Vector3(1.5f,1.5f,0);
		}

		if (this.ActionDownEvent != null) {

			this.ActionDownEvent();
		}
	}

	void OnMouseDrag(){
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		// z is fixed at -1 whatever the grab depth.
		gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y,-1f);

		// Pos is recorded when flag1 is 0 and stays put while the object does not move. For
		// example, frame 1 at (2,1) stores Pos (2,1). Frame 2 at (2.5,1) differs from Pos and
		// clears flag1, so frame 3 stores its own position.
		if (flag1 == 0) {

			Pos = transform.position;
			flag1 = 1;
				}
		if (Pos != transform.position) {

			flag1 = 0;
			flag2 = 0;
		}

		if (this.ActionMoveEvent != null) {
			
			this.ActionMoveEvent();
		}
	}
	void OnMouseUp(){


		Cursor.visible = true;

		iTween.Resume (this.gameObject);
		// The object snaps to myPos on every release, so it never stays where it was dropped.
		this.gameObject.transform.localPosition = myPos;

		if (this.gameObject.name == "lipstick1") {
			GameObject.Find ("lipstick1").transform.localScale= new Vector3(1f,1f,0);
		} else if (this.gameObject.name == "lipstick2") {
			GameObject.Find ("lipstick2").transform.localScale= new Vector3(1f,1f,0);
		} else if (this.gameObject.name == "lipstick3") {
			GameObject.Find ("lipstick3").transform.localScale= new Vector3(1f,1f,0);
		} else if (this.gameObject.name == "lipstick4") {
			GameObject.Find ("lipstick4").transform.localScale= new Vector3(1f,1f,0);
		}


		// Shower, mask and magicwater each stop their own particle system and the shared PaniSound
		// source, so those objects must be in the scene.
		if (this.gameObject.name == "shower") {

			GameObject.Find ("pani").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("PaniSound").GetComponent<AudioSource>().Stop ();

		}
		
		if (this.gameObject.name == "mask") {

			GameObject.Find ("maskpani").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("PaniSound").GetComponent<AudioSource>().Stop ();

		}

		if (this.gameObject.name == "magicwater") {

			GameObject.Find ("parani2").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("PaniSound").GetComponent<AudioSource>().Stop ();

		}

		if (this.gameObject.name == "tempspotlight1") {

			GameObject.Find ("spotlight1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		} 

		else if (this.gameObject.name == "tempspotlight2") {

			GameObject.Find ("spotlight2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);

		} else if (this.gameObject.name == "tempbackchair") {
		
			GameObject.Find ("backchair").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		} else if (this.gameObject.name == "tempchair1") {
		
			GameObject.Find ("chair1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		} else if (this.gameObject.name == "tempchair2") {
		
			GameObject.Find ("chair2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		} else if (this.gameObject.name == "temptable") {
		
			GameObject.Find ("table").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		} else if (this.gameObject.name == "temptablecover") {
		
			GameObject.Find ("tablecover").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		} else if (this.gameObject.name == "tempcandelstand") {
		
			GameObject.Find ("candelstand").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		} else if (this.gameObject.name == "tempjuice2") {
		
			GameObject.Find ("juice2").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		} else if (this.gameObject.name == "tempjuice1") {
		
			GameObject.Find ("juice1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		} else if (this.gameObject.name == "boybuka") {
		
			GameObject.Find ("buka").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		} else if (this.gameObject.name == "tempring") {
		
			GameObject.Find ("ring").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		}

		// This fires after the snap back, so listeners cannot read the drop spot from this
		// transform.
		if (this.ActionUpEvent != null) {
			
			this.ActionUpEvent();
		}
	}
}
