/*
 * Runs the dress-up step. The magic water slides in and becomes draggable. Hanger then brings the
 * clothes stand in and sends the water away. The dress and hair handlers each show one of four
 * variants by alpha and reveal the next button. NextBtn is a two-state switch on
 * GeneralClass.choosing: it moves from dresses to the Hair panel, then carries the doll object
 * into Scene4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// Dress-up scene. GeneralClass.choosing tracks whether the player is on dresses ("dress") or hair
/// ("hair").
/// </summary>
public class Scene3 : MonoBehaviour {
	
	public static Scene3 instance;
	public AudioSource panisound;
	
	void Start () {
		
		if (instance == null) {
			instance = this;
		}
		// Particles and sound start stopped, and nothing in this class starts them.
		GameObject.Find ("parani2").GetComponent<ParticleSystem> ().Stop ();
		panisound.Stop ();
		GeneralClass.levels = "Level3";
		iTween.MoveTo(GameObject.Find("magicwater"), iTween.Hash("x", -3.8f, "y", -0.91f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleMagicWater", "oncompletetarget", this.gameObject));
	}
	void Update () {
		
	}
	void HandleMagicWater() {
		GameObject.Find("magicwater").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("magicwater").AddComponent<DragHandler>();
	}

	public void Hanger() {
		// No completion method is named for either move. clothstand comes in as magicwater leaves
		// to x -6.38.
		iTween.MoveTo(GameObject.Find("clothstand"), iTween.Hash("x", 2.445366f, "y", -0.3504022f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("magicwater"), iTween.Hash("x", -6.38f, "y", -0.91f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
		// Start never resets choosing, so until this line runs it holds whatever an earlier pass
		// left.
		GeneralClass.choosing = "dress";
	}
	
	/// <summary>
	/// Shows the picked dress at full alpha and the other three at zero. For example, 3 shows
	/// dress3 and hides dress1, dress2 and dress4. A number outside 1 to 4 changes no dress but
	/// still shows the next button.
	/// </summary>
	void Dressbtns(int number) {
		
		if (number == 1) {
			GameObject.Find ("dress1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			GameObject.Find ("dress2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("dress3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("dress4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		}
		else if (number == 2) {
			GameObject.Find ("dress2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			GameObject.Find ("dress1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("dress3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("dress4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		}
		else if (number == 3) {
			GameObject.Find ("dress3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			GameObject.Find ("dress1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("dress2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("dress4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		}
		else if (number == 4) {
			GameObject.Find ("dress4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			GameObject.Find ("dress1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("dress2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			GameObject.Find ("dress3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		}
		ShowNextBtn ();
	}
	/// <summary>
	/// Same pattern as Dressbtns, except that any of 1 to 4 also hides defaulthairgirl. Other
	/// numbers leave every hair sprite as it was.
	/// </summary>
	void HairBtn(int number) {
		
		if (number == 1) {
			GameObject.Find ("hair1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("defaulthairgirl").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		} else if (number == 2) {
			GameObject.Find ("hair2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("defaulthairgirl").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		} else if (number == 3) {
			GameObject.Find ("hair3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("defaulthairgirl").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		} else if (number == 4) {
			GameObject.Find ("hair4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("defaulthairgirl").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hair3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		}
		ShowNextBtn ();
	}	
	/// <summary>
	/// The button gets its niddle component once, however many choices call this.
	/// </summary>
	void ShowNextBtn() {
		GameObject.Find ("NextBtn").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find ("NextBtn").GetComponent<tk2dButton>().enabled = true;
		if (GameObject.Find ("NextBtn").GetComponent<niddle>() == null)
			GameObject.Find ("NextBtn").AddComponent<niddle>();
	}
	void NextBtn () {
		// From "dress", the button hides until a hair pick shows it again, the stand leaves to x
		// 8.42, and Hair moves to (0, 0). Any value other than "dress" or "hair" makes the call do
		// nothing.
		if (GeneralClass.choosing == "dress") {
			GameObject.Find ("NextBtn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("NextBtn").GetComponent<tk2dButton> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("clothstand"), iTween.Hash ("x", 8.424599f, "y", -0.5077504f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
			iTween.MoveTo (GameObject.Find ("Hair"), iTween.Hash ("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
			GeneralClass.choosing = "hair";
		}else if (GeneralClass.choosing == "hair") {
			// Keeps the doll alive through the load so that Scene4 can place it. Unity keeps only
			// root objects this way, and the object then survives every later load until it is
			// destroyed.
			DontDestroyOnLoad(GameObject.Find("Dollcharater"));
			// The ad call comes before the load, in the same frame.
			AdsManager.Instance.Show_Unity_Prority_ChartBoost();
			SceneManager.LoadScene ("Scene4");
		}
	}
}
