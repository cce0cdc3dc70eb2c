/*
 * Stages the scene one prop at a time. Most steps slide a "temp" copy of a prop to a fixed point
 * with iTween. When the slide completes, iTween calls a method by name on this object, which adds
 * a DragHandler and turns on colliders on the copy and its fixed counterpart. HandleCandle then
 * chains by timed Invoke to the boy, the girl and the first juice. Scene objects are looked up by
 * name on every call, so renaming an object or a callback method breaks the chain with no compile
 * error.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Scene1 : MonoBehaviour {
	
	/// <summary>
	/// Set by the first Scene1 whose Start runs; a later one leaves it alone. Unity's == null is
	/// true for a destroyed object, so after this scene unloads, the next Scene1's Start takes the
	/// field over.
	/// </summary>
	public static Scene1 instance;
	/// <summary>
	/// Held as inspector references and switched on with SetActive in HandleBoy and HandleGirl.
	/// GameObject.Find does not return inactive objects, so these could not be looked up by name
	/// while switched off.
	/// </summary>
	public GameObject boy;
	public GameObject girl;		
	
	
	void Start () {

		if (instance == null) {
			instance = this;
		}
		// Static string shared across scenes; Scene2 and Scene3 overwrite it with their own level
		// names.
		GeneralClass.levels = "Level1";
		// With a 1 s delay and a 1 s linear move, HandleLight1 runs about 2 s after Start. Only x
		// and y are given, so z stays as it is. The oncomplete string must match the method name
		// exactly, because iTween calls it by name.
		iTween.MoveTo (GameObject.Find ("tempspotlight1"), iTween.Hash ("x", -2.78f, "y", -1.297715f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleLight1", "oncompletetarget", this.gameObject));
	}
	void Update () {
		
	}
	/// <summary>
	/// Each run adds a new DragHandler without checking for an existing one, so it counts on the
	/// tween completing once.
	/// </summary>
	void HandleLight1() {
		GameObject.Find ("tempspotlight1").AddComponent<DragHandler> ();
		GameObject.Find("tempspotlight1").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("spotlight1").GetComponent<BoxCollider> ().enabled = true;
	}
	public void Light2() {
		iTween.MoveTo(GameObject.Find("tempspotlight2"), iTween.Hash("x", -4.979129f, "y", -1.638074f, "time", 1f,"easetype", iTween.EaseType.linear, "oncomplete", "HandleLight2", "oncompletetarget", this.gameObject));
	}
	void HandleLight2() {
		GameObject.Find ("tempspotlight2").AddComponent<DragHandler> ();
		GameObject.Find("tempspotlight2").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("spotlight2").GetComponent<BoxCollider> ().enabled = true;
	}
	public void BackChair() {
		iTween.MoveTo(GameObject.Find("tempbackchair"), iTween.Hash("x", -3.919579f, "y", -0.973316f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleBackChair", "oncompletetarget", this.gameObject));
	}
	void HandleBackChair() {
		GameObject.Find ("tempbackchair").AddComponent<DragHandler> ();
		GameObject.Find("tempbackchair").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("backchair").GetComponent<BoxCollider> ().enabled = true;
	}



	public void Chair1() {

		// Both spotlight clips start before the chair slides in, and the clip names must exist on
		// each object's Animation component.
		GameObject.Find ("spotlight1").GetComponent<Animation> ().Play ("light1");
		GameObject.Find ("spotlight2").GetComponent<Animation> ().Play ("light2");
		
		iTween.MoveTo (GameObject.Find ("tempchair1"), iTween.Hash ("x", -4.041214f, "y", -0.7545679f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleChair1", "oncompletetarget", this.gameObject));
	}
	void HandleChair1() {
		GameObject.Find ("tempchair1").AddComponent<DragHandler> ();
		GameObject.Find("tempchair1").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("chair1").GetComponent<BoxCollider> ().enabled = true;
	}
	public void Chair2() {
		iTween.MoveTo(GameObject.Find("tempchair2"), iTween.Hash("x", -4.148909f, "y", -1.034618f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleChair2", "oncompletetarget", this.gameObject));
	}
	void HandleChair2() {
		GameObject.Find ("tempchair2").AddComponent<DragHandler> ();
		GameObject.Find("tempchair2").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("chair2").GetComponent<BoxCollider> ().enabled = true;
	}
		
	public void Table() {
		iTween.MoveTo(GameObject.Find("temptable"), iTween.Hash("x", -4.018909f, "y", -1.069703f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleTable", "oncompletetarget", this.gameObject));
	}
	void HandleTable() {
		GameObject.Find ("temptable").AddComponent<DragHandler> ();
		GameObject.Find("temptable").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("table").GetComponent<BoxCollider> ().enabled = true;
	}
	public void TableCover() {
		iTween.MoveTo(GameObject.Find("temptablecover"), iTween.Hash("x", -3.750959f, "y", -1.122498f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleTableCover", "oncompletetarget", this.gameObject));
	}
	void HandleTableCover() {
		GameObject.Find ("temptablecover").AddComponent<DragHandler> ();
		GameObject.Find("temptablecover").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("tablecover").GetComponent<BoxCollider> ().enabled = true;
	}
	public void Candle() {
		iTween.MoveTo(GameObject.Find("tempcandelstand"), iTween.Hash("x", -4.120996f, "y", -1.079282f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleCandle", "oncompletetarget", this.gameObject));
	}
	void HandleCandle() {
		GameObject.Find ("tempcandelstand").AddComponent<DragHandler> ();
		GameObject.Find("tempcandelstand").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("candelstand").GetComponent<BoxCollider> ().enabled = true;

		// Boy runs 3 s after the candle stand arrives and is called by string name, so renaming
		// Boy silently stops the sequence.
		Invoke ("Boy", 3f);
	}

	void Boy() {
		GameObject.Find ("standingboy").GetComponent<Animation> ().Play ("standingboy");
	}
	/// <summary>
	/// Hides the standing sprite with zero alpha rather than disabling it, so its components stay
	/// active. Destroy takes effect at the end of the frame. Girl follows 1 s later.
	/// </summary>
	public void HandleBoy() {
		Destroy (GameObject.Find ("eyeboy"));
		GameObject.Find ("standingboy").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		boy.SetActive (true);
		Invoke ("Girl", 1f);
	}

	void Girl() {
		GameObject.Find ("standinggirl").GetComponent<Animation> ().Play ("standinggirl");
	}
	public void HandleGirl() {
		Destroy (GameObject.Find ("eyegirl"));
		GameObject.Find ("standinggirl").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		girl.SetActive (true);

		// Juice1 slides in 1 s after the girl appears. Juice2 and Ring use the same target point
		// (-4.37, -1.03).
		Invoke ("Juice1", 1f);
	}
	void Juice1() {
		iTween.MoveTo(GameObject.Find("tempjuice1"), iTween.Hash("x", -4.37f, "y", -1.03f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleJuice1", "oncompletetarget", this.gameObject));
	}
	void HandleJuice1() {
		GameObject.Find ("tempjuice1").AddComponent<DragHandler> ();
		GameObject.Find("tempjuice1").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("juice1").GetComponent<BoxCollider> ().enabled = true;
	}
	public void Juice2() {
		iTween.MoveTo(GameObject.Find("tempjuice2"), iTween.Hash("x", -4.37f, "y", -1.03f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleJuice2", "oncompletetarget", this.gameObject));
	}
	void HandleJuice2() {
		GameObject.Find ("tempjuice2").AddComponent<DragHandler> ();
		GameObject.Find("tempjuice2").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("juice2").GetComponent<BoxCollider> ().enabled = true;
	}
	public void Buka() {
		// No tween here: the pointer becomes visible and boybuka becomes draggable at once.
		GameObject.Find ("pointer").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
		GameObject.Find ("boybuka").AddComponent<DragHandler>();
		GameObject.Find("boybuka").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("buka").GetComponent<BoxCollider> ().enabled = true;
	}
	public void Ring() {
		iTween.MoveTo(GameObject.Find("tempring"), iTween.Hash("x", -4.37f, "y", -1.03f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleRing", "oncompletetarget", this.gameObject));
	}
	void HandleRing() {
		GameObject.Find ("tempring").AddComponent<DragHandler>();
		GameObject.Find("tempring").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("ring").GetComponent<BoxCollider> ().enabled = true;
	}
	public void ShowNextBtn() {
		GameObject.Find ("NextBtn").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find ("NextBtn").GetComponent<tk2dButton>().enabled = true;
		// No check for an existing niddle here, so each call adds another one.
		GameObject.Find ("NextBtn").AddComponent<niddle>();
	}
	void NextScene() {
		print ("Next Scene...");
		// Loads by name, so SelectionScene must be in the build settings.
		SceneManager.LoadScene("SelectionScene");
	}


}
