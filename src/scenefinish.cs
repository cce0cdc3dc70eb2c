/*
 * Slides the object named next to a fixed point with a bounce, plays the task4 and task5 sounds,
 * then adds a niddle wobble once the move ends.
 */
using UnityEngine;

public class scenefinish : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}


	public void endscene(){

		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 8.91f, "y", -1.14f, 
		    "time", 1.0f,"easetype",iTween.EaseType.easeOutBounce,
		           "oncomplete","nexteffect","oncompletetarget",this.gameObject));

		GameObject.Find ("task5").GetComponent<AudioSource>().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource>().Play ();
	}

	void nexteffect(){
		GameObject.Find ("next").AddComponent<niddle> ();

	}

	void next(){
		// Loads by name, so the SelectionScene scene must be in the build settings.
		UnityEngine.SceneManagement.SceneManager.LoadScene ("SelectionScene");
	}


	// Update is called once per frame
	void Update () {
	
	}
}
