/*
 * Runs a face-care sequence in which bowlshell repeatedly slides out to x -6.65, has its contents
 * swapped by changing sprite alpha, and slides back to x -2.75 after a 1 s delay. Each slide ends
 * in a callback named in the iTween hash, which turns on colliders and DragHandler components for
 * the next tool. GeneralClass.face records the stage ("bleach", then "maskk"). The last stage
 * leaves four draggable lipsticks. NextScene shows an AdMob interstitial before loading the
 * selection scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Scene2 : MonoBehaviour {
	
	public static Scene2 instance;
	public AudioSource panisound;
	
	void Start () {
		
		if (instance == null) {
			instance = this;
		}
		GeneralClass.levels = "Level2";
		GeneralClass.face = "bleach";
		// The particle effect and its sound start stopped, and nothing in this class starts them
		// again.
		GameObject.Find ("maskpani").GetComponent<ParticleSystem> ().Stop ();
		panisound.Stop ();

		iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", 0.3634329f, "y", -0.1574696f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "BleachBowl", "oncompletetarget", this.gameObject));
	}
	void Update () {
		
	}
	void BleachBowl() {
		GameObject.Find("lipsdefault").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find ("templips").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        // Because of the 1 s delay, the shell starts moving only after the lips sprites are
        // swapped and arrives about 2 s after BleachBowl runs.
        iTween.MoveTo(GameObject.Find("bowlshell"), iTween.Hash("x", -2.75f, "y", -1.6f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleBleachBrush", "oncompletetarget", this.gameObject));
	}
	void HandleBleachBrush(){
		GameObject.Find("girl").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("bleachbrush").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("bleachbrush").AddComponent<DragHandler>();
	}
	public void Shower() {
		iTween.MoveTo(GameObject.Find("shower"), iTween.Hash("x", 4.341963f, "y", -2.753754f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleShower", "oncompletetarget", this.gameObject));
	}
	void HandleShower(){
		GameObject.Find("shower").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("shower").AddComponent<DragHandler>();
	}
	public void ShowerMovement() {
		// Goes ahead only once maskface is fully transparent; while any alpha remains, the call
		// does nothing. The two tweens start together, and each has its own callback:
		// HandleShowerMovement for the shower and Mask for the shell.
		if (GameObject.Find ("maskface").GetComponent<tk2dSprite>().color.a <= 0f) {
			iTween.MoveTo (GameObject.Find ("shower"), iTween.Hash ("x", 9.332123f, "y", -2.961677f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleShowerMovement", "oncompletetarget", this.gameObject));
			iTween.MoveTo(GameObject.Find("bowlshell"), iTween.Hash("x", -6.65f, "y", -1.6f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "Mask", "oncompletetarget", this.gameObject));
		}
	}
	void HandleShowerMovement() {
		GameObject.Find("shower").GetComponent<BoxCollider>().enabled = false;
		// ShelveShell also ends here, so face is set to the same value a second time then.
		GeneralClass.face = "maskk";
	}
	void Mask() {
		GameObject.Find ("mask").GetComponent<tk2dSprite> ().color = new Color(1, 1, 1, 1);
		GameObject.Find ("bleachbowl").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		// Swaps the contents while the shell sits at -6.65, then brings it back after a 1 s delay.
		iTween.MoveTo(GameObject.Find("bowlshell"), iTween.Hash("x", -2.75f, "y", -1.6f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleMask", "oncompletetarget", this.gameObject));
	}

	void HandleMask() {
		GameObject.Find ("mask").AddComponent<DragHandler>();
		GameObject.Find("mask").GetComponent<BoxCollider>().enabled = true;
	}
	public void ShelveShell(){
		iTween.MoveTo(GameObject.Find("shower"), iTween.Hash("x", 9.332123f, "y", -2.961677f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleShowerMovement", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("bowlshell"), iTween.Hash("x", -6.65f, "y", -1.6f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleShelvMovement", "oncompletetarget", this.gameObject));
	}

	void HandleShelvMovement() {
		GameObject.Find ("mask").GetComponent<tk2dSprite> ().color = new Color(1, 1, 1, 0);
		GameObject.Find("lipstickdefault").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		iTween.MoveTo(GameObject.Find("bowlshell"), iTween.Hash("x", -2.75f, "y", -1.6f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleLipStick", "oncompletetarget", this.gameObject));
	}
	void HandleLipStick() {
		// Only the button is enabled here. The LipStick move is in HandleLipstickBtn, which
		// nothing in this class calls.
		GameObject.Find("lipstickdefault").GetComponent<tk2dButton>().enabled = true;
	}
	void HandleLipstickBtn() {
		print ("Lip Stick Btn...!!!");
		iTween.MoveTo(GameObject.Find("LipStick"), iTween.Hash("x", -0.26f, "y", 0.18f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleSubLipStick", "oncompletetarget", this.gameObject));
	}
	void HandleSubLipStick() {
		// Turns the girl's collider off, then turns on lipsdefault and all four lipsticks and
		// makes each lipstick draggable.
		GameObject.Find("girl").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("lipsdefault").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("lipstick1").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("lipstick2").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("lipstick3").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("lipstick4").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("lipstick1").AddComponent<DragHandler>();
		GameObject.Find ("lipstick2").AddComponent<DragHandler>();
		GameObject.Find ("lipstick3").AddComponent<DragHandler>();
		GameObject.Find ("lipstick4").AddComponent<DragHandler>();
	}
	public void ShowNextbtn() {
		// Guarded so that repeated calls leave a single niddle on the button.
		if (GameObject.Find ("NextBtn").GetComponent<niddle>() == null)
			GameObject.Find ("NextBtn").AddComponent<niddle>();
		GameObject.Find ("NextBtn").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find ("NextBtn").GetComponent<tk2dButton>().enabled = true;
	}
	void NextScene() {
		// The interstitial call comes first, and the scene load follows in the same frame.
		AdsManager.Instance.Show_AdmobInterstitial();
		SceneManager.LoadScene("SelectionScene");
	}
}
