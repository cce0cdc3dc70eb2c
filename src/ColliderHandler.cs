/*
 * Reacts to other colliders entering or staying in this object's trigger, choosing behaviour first
 * by the shared GeneralClass.levels string and then by the other object's name. In Level1, each
 * first contact finishes one placement and calls the Scene1 method for the next one, so the items
 * form a fixed chain. In Levels 2 and 3, continued contact changes sprite alpha by small steps on
 * each physics step until a threshold is reached, and then calls the next Scene2 or Scene3 step.
 * Every object is looked up by name with GameObject.Find on each call, so renaming a scene object
 * silently breaks its branch.
 */
using UnityEngine;

public class ColliderHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Runs once when a collider starts touching; names not listed under the current level do
	/// nothing.
	/// </summary>
	void  OnTriggerEnter(Collider coll)
	{
		// Level1 chain: spotlight1 leads to Light2, spotlight2 to Chair1, chair1 to Chair2, chair2
		// to Table, table to TableCover, tablecover to Candle, juice1 to Juice2, juice2 to Buka,
		// buka to Ring, and ring to ShowNextBtn.
		if(GeneralClass.levels=="Level1")
		{
			// Each branch follows the same steps: remove the placeholder object, play the push
			// sound, tint the placed sprite opaque white, disable its collider, then start the
			// next step.
			if (coll.gameObject.name == "spotlight1") {
				Destroy (GameObject.Find ("tempspotlight1"));
				GameObject.Find ("PushSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("spotlight1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				// Disabling the collider stops further trigger callbacks from this item, so its
				// sound and next step do not fire again on a later contact.
				GameObject.Find ("spotlight1").GetComponent<BoxCollider>().enabled = false;
				Scene1.instance.Light2 ();
			} 
			else if (coll.gameObject.name == "spotlight2") {
				Destroy (GameObject.Find ("tempspotlight2"));
				GameObject.Find ("PushSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("spotlight2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("spotlight2").GetComponent<BoxCollider>().enabled = false;
				Scene1.instance.Chair1 ();
			}
			else if (coll.gameObject.name == "chair1") {
				Destroy (GameObject.Find ("tempchair1"));
				GameObject.Find ("PushSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("chair1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("chair1").GetComponent<BoxCollider>().enabled = false;
				Scene1.instance.Chair2 ();
			}
			else if (coll.gameObject.name == "chair2") {
				Destroy (GameObject.Find ("tempchair2"));
				GameObject.Find ("PushSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("chair2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("chair2").GetComponent<BoxCollider>().enabled = false;
				Scene1.instance.Table ();
			}
			else if (coll.gameObject.name == "table") {
				Destroy (GameObject.Find ("temptable"));
				GameObject.Find ("PushSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("table").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("table").GetComponent<BoxCollider>().enabled = false;
				Scene1.instance.TableCover ();
			}
			else if (coll.gameObject.name == "tablecover") {
				Destroy (GameObject.Find ("temptablecover"));
				GameObject.Find ("PushSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("tablecover").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("tablecover").GetComponent<BoxCollider>().enabled = false;
				Scene1.instance.Candle ();
			}
			else if (coll.gameObject.name == "candelstand") {
				// The candelstand branch finishes its own placement but calls no Scene1 method.
				Destroy (GameObject.Find ("tempcandelstand"));
				GameObject.Find ("PushSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("candelstand").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("candelstand").GetComponent<BoxCollider>().enabled = false;
			}
			else if (coll.gameObject.name == "juice1") {
				Destroy (GameObject.Find ("tempjuice1"));
				GameObject.Find ("PushSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("juice1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("juice1").GetComponent<BoxCollider>().enabled = false;
				Scene1.instance.Juice2 ();
			}
			else if (coll.gameObject.name == "juice2") {
				Destroy (GameObject.Find ("tempjuice2"));
				GameObject.Find ("PushSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("juice2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("juice2").GetComponent<BoxCollider>().enabled = false;
				Scene1.instance.Buka ();
			}
			else if (coll.gameObject.name == "buka") {
				// Unlike the other branches, this one removes "boybuka" and "pointer" rather than
				// a "temp" placeholder.
				Destroy (GameObject.Find ("boybuka"));
				GameObject.Find ("PushSound").GetComponent<AudioSource>().Play();
				Destroy (GameObject.Find ("pointer"));
				GameObject.Find ("buka").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("buka").GetComponent<BoxCollider>().enabled = false;
				Scene1.instance.Ring ();
			}
			else if (coll.gameObject.name == "ring") {
				Destroy (GameObject.Find ("tempring"));
				GameObject.Find ("PushSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("ring").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("ring").GetComponent<BoxCollider>().enabled = false;
				// ring is the last item in the chain, and finishing it shows the next button.
				Scene1.instance.ShowNextBtn ();
			}
		}
		else if (GeneralClass.levels == "Level2") {
			// Each new contact by shower or mask flips panisound between playing and stopped. For
			// example, the first entry starts it and the next entry stops it.
			if(coll.gameObject.name == "shower")	
			{
				if(Scene2.instance.panisound.isPlaying==true)
				{
					Scene2.instance.panisound.Stop();
				}
				else
				{
					Scene2.instance.panisound.Play();
				}
			}	
			if(coll.gameObject.name == "mask")	
			{
				if(Scene2.instance.panisound.isPlaying==true)
				{
					Scene2.instance.panisound.Stop();
				}
				else
				{
					Scene2.instance.panisound.Play();
				}
			}
		}
		else if (GeneralClass.levels == "Level3") {
			// Level3 uses the same toggle on Scene3's panisound for talebody.
			if(coll.gameObject.name == "talebody")	
			{
				if(Scene3.instance.panisound.isPlaying==true)
				{
					Scene3.instance.panisound.Stop();
				}
				else
				{
					Scene3.instance.panisound.Play();
				}
			}
		}
	}

	/// <summary>
	/// Called on every physics step while contact lasts, so the 0.01 alpha steps below make each
	/// fade depend on contact time. Going from 0 to 1 takes about 100 steps, which is about 2
	/// seconds at Unity's default 0.02 s fixed step.
	/// </summary>
	void OnTriggerStay(Collider coll)
	{
		if (GeneralClass.levels == "Level2") {
			// While bleachface is below full alpha, the brush raises it and holds closeeye opaque
			// without its BlinkEffect. Once it is full, blinking returns, the brush is removed and
			// Scene2 moves on to Shower.
			if (coll.gameObject.name == "bleachbrush") {
				// Because float steps of 0.01 may not land exactly on 1, the fade ends at the
				// first value that is not below 1, which can be slightly above it.
				if (GameObject.Find ("bleachface").GetComponent<tk2dSprite> ().color.a < 1f) {
					Destroy(GameObject.Find("closeeye").GetComponent<BlinkEffect>());
					GameObject.Find("closeeye").GetComponent<tk2dSprite>().color= new Color(1f,1f,1f,1f);
					GameObject.Find ("bleachface").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("bleachface").GetComponent<tk2dSprite> ().color.a + 0.01f);
				} 
				else
				{
					// The completion branch runs on every stay step after the fade finishes, so
					// this null check keeps a second BlinkEffect from being added.
					if(GameObject.Find("closeeye").GetComponent<BlinkEffect>()==null)
					{

						GameObject.Find("closeeye").AddComponent<BlinkEffect>();
					}
					// Destroying the brush takes it out of contact, so the completion branch stops
					// being reached once the brush is gone.
					Destroy(GameObject.Find("bleachbrush"));
					Scene2.instance.Shower();
				}
			} else if (coll.gameObject.name == "shower") {
				// The shower's result depends on GeneralClass.face. "bleach" fades bleachface out
				// and then calls ShowerMovement, "maskk" fades maskface out and then calls
				// ShelveShell, and any other value does nothing.
				if (GeneralClass.face == "bleach") 
				{
					// The pani particles play while the face layer still has alpha, and are
					// stopped on each step after it reaches zero or below.
					if (GameObject.Find ("bleachface").GetComponent<tk2dSprite> ().color.a > 0f) {
						Destroy(GameObject.Find("closeeye").GetComponent<BlinkEffect>());
						GameObject.Find("closeeye").GetComponent<tk2dSprite>().color= new Color(1f,1f,1f,1f);
						GameObject.Find("pani").GetComponent<ParticleSystem>().Play();
						GameObject.Find ("bleachface").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("bleachface").GetComponent<tk2dSprite> ().color.a - 0.01f);
					} 
					else
					{
						if(GameObject.Find("closeeye").GetComponent<BlinkEffect>()==null)
						{
							
							GameObject.Find("closeeye").AddComponent<BlinkEffect>();
						}
						GameObject.Find("pani").GetComponent<ParticleSystem>().Stop();
						// No collider is disabled here, so ShowerMovement is called again on every
						// later step while the shower stays in contact.
						Scene2.instance.ShowerMovement();
					}
				}
				else if(GeneralClass.face == "maskk") 
				{
					if (GameObject.Find ("maskface").GetComponent<tk2dSprite> ().color.a > 0f) {
						Destroy(GameObject.Find("closeeye").GetComponent<BlinkEffect>());
						GameObject.Find("closeeye").GetComponent<tk2dSprite>().color= new Color(1f,1f,1f,1f);
						GameObject.Find("pani").GetComponent<ParticleSystem>().Play();
						GameObject.Find ("maskface").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("maskface").GetComponent<tk2dSprite> ().color.a - 0.01f);
					} 
					else
					{
						if(GameObject.Find("closeeye").GetComponent<BlinkEffect>()==null)
						{
							
							GameObject.Find("closeeye").AddComponent<BlinkEffect>();
						}
						GameObject.Find("pani").GetComponent<ParticleSystem>().Stop();
						Scene2.instance.ShelveShell();
					}
				}
				
			} else if (coll.gameObject.name == "mask") {
				// The mask fades maskface in with maskpani particles, the same way the brush fades
				// bleachface in.
				if (GameObject.Find ("maskface").GetComponent<tk2dSprite> ().color.a < 1f) {
					Destroy(GameObject.Find("closeeye").GetComponent<BlinkEffect>());
					GameObject.Find("closeeye").GetComponent<tk2dSprite>().color= new Color(1f,1f,1f,1f);
					GameObject.Find("maskpani").GetComponent<ParticleSystem>().Play();
					GameObject.Find ("maskface").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("maskface").GetComponent<tk2dSprite> ().color.a + 0.01f);
				} 
				else
				{
					if(GameObject.Find("closeeye").GetComponent<BlinkEffect>()==null)
					{
						
						GameObject.Find("closeeye").AddComponent<BlinkEffect>();
					}
					GameObject.Find("maskpani").GetComponent<ParticleSystem>().Stop();
					// Here the mask's collider is disabled rather than the object destroyed, which
					// ends its contact callbacks, so the completion steps stop after this.
					GameObject.Find("mask").GetComponent<BoxCollider>().enabled=false;
					Scene2.instance.Shower();
				}
				
			} else if (coll.gameObject.name == "lipstick1") {
				// Only the chosen lips layer is checked, so changing lipstick continues from that
				// layer's current alpha, not from zero.
				if (GameObject.Find ("lips1").GetComponent<tk2dSprite> ().color.a < 1f) {
					GameObject.Find ("lips1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips1").GetComponent<tk2dSprite> ().color.a + 0.01f);
					GameObject.Find ("lipsdefault").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lipsdefault").GetComponent<tk2dSprite> ().color.a - 0.01f);
					GameObject.Find ("lips2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips2").GetComponent<tk2dSprite> ().color.a - 0.001f);
					GameObject.Find ("lips3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips3").GetComponent<tk2dSprite> ().color.a - 0.001f);
					GameObject.Find ("lips4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips4").GetComponent<tk2dSprite> ().color.a - 0.001f);
				} 
				else
				{
					// Completion disables this lipstick's collider and shows the next button. The
					// other lipsticks can still be used afterwards.
					GameObject.Find ("lipstick1").GetComponent<BoxCollider>().enabled = false;
					Scene2.instance.ShowNextbtn();
				}
				
			} else if (coll.gameObject.name == "lipstick2") {
				if (GameObject.Find ("lips2").GetComponent<tk2dSprite> ().color.a < 1f) {
					GameObject.Find ("lips2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips2").GetComponent<tk2dSprite> ().color.a + 0.01f);
					GameObject.Find ("lipsdefault").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lipsdefault").GetComponent<tk2dSprite> ().color.a - 0.01f);
					GameObject.Find ("lips1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips1").GetComponent<tk2dSprite> ().color.a - 0.001f);
					GameObject.Find ("lips3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips3").GetComponent<tk2dSprite> ().color.a - 0.001f);
					GameObject.Find ("lips4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips4").GetComponent<tk2dSprite> ().color.a - 0.001f);
				} 
				else
				{
					GameObject.Find ("lipstick2").GetComponent<BoxCollider>().enabled = false;
					Scene2.instance.ShowNextbtn();
				}
				
			} else if (coll.gameObject.name == "lipstick3") {
				if (GameObject.Find ("lips3").GetComponent<tk2dSprite> ().color.a < 1f) {
					GameObject.Find ("lips3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips3").GetComponent<tk2dSprite> ().color.a + 0.01f);
					GameObject.Find ("lipsdefault").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lipsdefault").GetComponent<tk2dSprite> ().color.a - 0.01f);
					GameObject.Find ("lips1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips1").GetComponent<tk2dSprite> ().color.a - 0.001f);
					GameObject.Find ("lips2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips2").GetComponent<tk2dSprite> ().color.a - 0.001f);
					GameObject.Find ("lips4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips4").GetComponent<tk2dSprite> ().color.a - 0.001f);
				} 
				else
				{
					GameObject.Find ("lipstick3").GetComponent<BoxCollider>().enabled = false;
					Scene2.instance.ShowNextbtn();
				}
			} else if (coll.gameObject.name == "lipstick4") {
				if (GameObject.Find ("lips4").GetComponent<tk2dSprite> ().color.a < 1f) {
					GameObject.Find ("lips4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips4").GetComponent<tk2dSprite> ().color.a + 0.01f);
					GameObject.Find ("lipsdefault").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lipsdefault").GetComponent<tk2dSprite> ().color.a - 0.01f);
					GameObject.Find ("lips1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips1").GetComponent<tk2dSprite> ().color.a - 0.001f);
					GameObject.Find ("lips2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips2").GetComponent<tk2dSprite> ().color.a - 0.001f);
					GameObject.Find ("lips3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("lips3").GetComponent<tk2dSprite> ().color.a - 0.001f);
				} 
				else
				{
					GameObject.Find ("lipstick4").GetComponent<BoxCollider>().enabled = false;
					Scene2.instance.ShowNextbtn();
				}
				
			}
		} 
		else if (GeneralClass.levels == "Level3") {
			// While talebody still has alpha, one set of sprites fades out and another fades in by
			// 0.01 per step. Starting from alpha 1 and 0, the cross-fade takes about 100 steps.
			if(coll.gameObject.name == "talebody")
			{
				if(GameObject.Find("talebody").GetComponent<tk2dSprite>().color.a > 0)
				{
					GameObject.Find ("parani2").GetComponent<ParticleSystem>().Play();
					GameObject.Find ("talebody").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("talebody").GetComponent<tk2dSprite> ().color.a - 0.01f);
					GameObject.Find ("biki").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("biki").GetComponent<tk2dSprite> ().color.a - 0.01f);
					GameObject.Find ("tale").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("tale").GetComponent<tk2dSprite> ().color.a - 0.01f);
					GameObject.Find ("defaulthair").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("defaulthair").GetComponent<tk2dSprite> ().color.a - 0.01f);
					// closeeye is removed as the cross-fade runs. The fade-in set uses eye, whose
					// BlinkEffect is turned on when the cross-fade ends.
					Destroy(GameObject.Find("closeeye"));
					GameObject.Find("Dollcharater").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("Dollcharater").GetComponent<tk2dSprite>().color.a + 0.01f);
					GameObject.Find("defaultdress").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("defaultdress").GetComponent<tk2dSprite>().color.a + 0.01f);
					GameObject.Find("eye").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("eye").GetComponent<tk2dSprite>().color.a + 0.01f);
					GameObject.Find("defaulthairgirl").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("defaulthairgirl").GetComponent<tk2dSprite>().color.a + 0.01f);
					
				}
				else
				{
					// Once talebody reaches zero, the particles stop, the eye starts blinking and
					// Scene3 moves on to Hanger. These calls repeat on each step while contact
					// lasts.
					GameObject.Find ("parani2").GetComponent<ParticleSystem>().Stop();
					GameObject.Find("eye").GetComponent<BlinkEffect>().enabled=true;
					Scene3.instance.Hanger();
				}
			}
		}
	}


}
