/*
 * Plays the ending: the doll carried over from Scene3 is placed at (1.5, -0.3), the man walks in
 * at 2 s over 2 s, and petals start at 5 s (3 s after HandleBaba). The home and retry buttons
 * appear at 7 s, and each shows an AdMob interstitial before loading its scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Scene4 : MonoBehaviour {
	

	void Start () {

		GameObject.Find("flowers").GetComponent<ParticleSystem>().Stop();
		// Null when the scene opens without the doll carried over, and the check skips placement
		// then.
		if (GameObject.Find ("Dollcharater") != null) {
			GameObject.Find ("Dollcharater").transform.localPosition = new Vector3(1.5f, -0.3f,0.0f);
		}
		Invoke ("HandleBaba", 2f);
		Invoke ("ShowBtns", 7f);
	}
	
	void HandleBaba() {
		iTween.MoveTo(GameObject.Find("man"), iTween.Hash("x", -3.32f, "y", -0.3378811f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
		Invoke ("ShowPetals", 3f);
	}

	void ShowPetals() {
		GameObject.Find ("flowers").GetComponent<ParticleSystem>().Play();
	}
	void Update () {
		
	}
	void ShowBtns() {
		GameObject.Find ("home").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
		GameObject.Find ("retry").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
		GameObject.Find ("home").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("retry").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("home").AddComponent<niddle>();
		GameObject.Find ("retry").AddComponent<niddle> ();
	}
	void Home() {
		AdsManager.Instance.Show_AdmobInterstitial();
		SceneManager.LoadScene ("MainMenu");
	}
	void Retry () {
		AdsManager.Instance.Show_AdmobInterstitial();
		SceneManager.LoadScene ("SelectionScene");
	}
}
