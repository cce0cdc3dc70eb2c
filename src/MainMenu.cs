/*
 * Runs the main menu: it removes any leftover Dollcharater, slides the title and play button into
 * place, and in Play shows an interstitial ad and then loads StoryScene.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(GameObject.Find("Dollcharater")!=null)
		{
			Destroy(GameObject.Find("Dollcharater"));
		}
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("x",0.28f,"y",0.9f,"time",2.0f,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
		// The one-second delay starts the button's move after the title's, and when it arrives
		// iTween calls BtnEffects on this object.
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("x",-0.66f,"y",-0.51f,"time",2.0f,"delay",1.0f,"easetype", iTween.EaseType.linear,"oncomplete","BtnEffects","oncompletetarget",this.gameObject));

	}
	
	// Update is called once per frame
	void Update () {
	}

	void BtnEffects()
	{
		GameObject.Find("play").AddComponent<niddle>();

	}

	void Play()
	{
		AdsManager.Instance.Show_AdmobInterstitial ();
		UnityEngine.SceneManagement.SceneManager.LoadScene ("StoryScene");
	}

}
