// The game's scenes, built in code in place of the engine's scene files: each holds the objects that
// its scripts find by name, with the components they get from them. Art is left out.
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// Engine.Frame calls this after removing the old objects; a name with no case here, such as
	/// SelectionScene, builds nothing.
	/// </summary>
	public static void Build(string scene)
	{
		switch (scene)
		{
			case "MainMenu":
				var menu = Script<MainMenu>();
				Sprite("title", 0.28f, 6);
				// Its collider and button start on, so play can be clicked at once.
				Button(Sprite("play", -0.66f, -6), menu, "Play", true);
				break;
			case "StoryScene":
				var story = Script<scenefinish>();
				Button(Sprite("next", 12, -1.14f), story, "next", true);
				Sound("task4");
				Sound("task5");
				break;
			case "Scene1":
				Scene1();
				break;
			case "Scene2":
				Scene2();
				break;
			case "Scene3":
				Scene3();
				break;
			case "Scene4":
				var finale = Script<Scene4>();
				new GameObject("flowers").AddComponent<ParticleSystem>();
				Sprite("man", 9, -0.34f);
				// Home and retry start invisible with their buttons off; their colliders are on,
				// so a click reaches them but sends nothing.
				Button(Sprite("home", -1, -3, 0), finale, "Home", false);
				Button(Sprite("retry", 1, -3, 0), finale, "Retry", false);
				break;
		}
	}

	// Drop spots hidden with their colliders off; their temp props off-screen, boybuka in view.
	static void Scene1()
	{
		var scene = Script<Scene1>();
		string[] props = { "spotlight1", "spotlight2", "backchair", "chair1", "chair2", "table", "tablecover", "candelstand", "juice1", "juice2", "buka", "ring" };
		for (int i = 0; i < props.Length; i++)
		{
			// Two rows of six: i=7, tablecover, gets x=-5+2*1=-3 and y=1.5; each drop spot is
			// invisible with its collider off.
			Box(Sprite(props[i], -5 + 2 * (i % 6), i < 6 ? 3 : 1.5f, 0), false);
			// No collider is added to a temp prop here, so the player refuses to drag it while it
			// has none; buka has boybuka instead of a temp.
			if (props[i] != "buka") Sprite("temp" + props[i], -12, -3).AddComponent<ColliderHandler>();
		}
		Sprite("boybuka", 3, -2).AddComponent<ColliderHandler>();
		Sprite("pointer", 3, -1, 0);
		GameObject.Find("spotlight1").AddComponent<Animation>();
		GameObject.Find("spotlight2").AddComponent<Animation>();
		Sprite("standingboy", 5, -1).AddComponent<Animation>();
		Sprite("standinggirl", 6, -1).AddComponent<Animation>();
		Sprite("eyeboy", 5, -0.5f);
		Sprite("eyegirl", 6, -0.5f);
		// The script gets boy and girl through its fields because, once they are inactive,
		// GameObject.Find no longer reaches them.
		var script = scene.GetComponent<Scene1>();
		script.boy = Sprite("boy", 5, -1);
		script.girl = Sprite("girl", 6, -1);
		script.boy.SetActive(false);
		script.girl.SetActive(false);
		Sound("PushSound");
		// NextBtn sends NextScene to the Scene1 holder but starts invisible and off.
		Button(Sprite("NextBtn", 7, 3, 0), scene, "NextScene", false);
	}

	static void Scene2()
	{
		var scene = Script<Scene2>();
		var girl = Sprite("girl", 0.36f, 8);
		girl.AddComponent<ColliderHandler>();
		Box(girl, false);
		// Face parts are children of girl, so they follow her and their x, y are offsets from her;
		// templips alone starts visible.
		Sprite("templips", 0, 0.3f, 1, girl);
		var lips = Sprite("lipsdefault", 0, 0.3f, 0, girl);
		lips.AddComponent<ColliderHandler>();
		Box(lips, false);
		Sprite("bleachface", 0, 0, 0, girl);
		Sprite("maskface", 0, 0, 0, girl);
		Sprite("closeeye", 0, 0.6f, 0, girl).AddComponent<BlinkEffect>();
		var bowl = Sprite("bowlshell", -9, -1.6f);
		Sprite("bleachbowl", 0, 0, 1, bowl);
		Box(Sprite("bleachbrush", 1.2f, 0, 1, bowl), false);
		Box(Sprite("mask", 0, 0, 0, bowl), false);
		Button(Sprite("lipstickdefault", 0, -1.5f, 0, bowl), scene, "HandleLipstickBtn", false);
		var lipstick = Sprite("LipStick", -12, 0.18f);
		// lipstick i sits at x=-3.5+1.5i: lipstick2 at -0.5, which is -12.5 in the world under
		// LipStick; lips1 to lips4 start hidden on the girl.
		for (int i = 1; i <= 4; i++)
		{
			Sprite("lips" + i, 0, 0.3f, 0, girl);
			Box(Sprite("lipstick" + i, -3.5f + 1.5f * i, 1.5f, 1, lipstick), false);
		}
		Box(Sprite("shower", 12, -2.75f), false);
		new GameObject("pani").AddComponent<ParticleSystem>();
		new GameObject("maskpani").AddComponent<ParticleSystem>();
		scene.GetComponent<Scene2>().panisound = Sound("PaniSound");
		Button(Sprite("NextBtn", 7, 3, 0), scene, "NextScene", false);
	}

	// The doll's parts are children of Dollcharater, so that DontDestroyOnLoad carries them on.
	static void Scene3()
	{
		var scene = Script<Scene3>();
		var water = Sprite("magicwater", -9, -0.91f);
		water.AddComponent<ColliderHandler>();
		Box(water, false);
		// talebody's collider starts on, unlike the other boxes in this scene.
		Box(Sprite("talebody", 0, 0), true);
		Sprite("biki", 0, 0.2f);
		Sprite("tale", 0, -1);
		Sprite("defaulthair", 0, 0.8f);
		Sprite("closeeye", 0, 0.6f);
		var doll = Sprite("Dollcharater", 0, 0, 0);
		Sprite("defaultdress", 0, 0, 0, doll);
		// Engine runs Start only for enabled behaviours, so this eye does not begin blinking until
		// the script is enabled.
		Sprite("eye", 0, 0.6f, 0, doll).AddComponent<BlinkEffect>().enabled = false;
		Sprite("defaulthairgirl", 0, 0.8f, 0, doll);
		for (int i = 1; i <= 4; i++)
		{
			Sprite("dress" + i, 0, 0, 0, doll);
			Sprite("hair" + i, 0, 0.8f, 0, doll);
		}
		new GameObject("parani2").AddComponent<ParticleSystem>();
		scene.GetComponent<Scene3>().panisound = Sound("PaniSound");
		Sprite("clothstand", 9, -0.35f);
		Sprite("Hair", 9, 0);
		// Here the message is NextBtn, not NextScene as in Scene1 and Scene2.
		Button(Sprite("NextBtn", 7, 3, 0), scene, "NextBtn", false);
	}

	// The object named after its script class, holding that script.
	static GameObject Script<T>() where T : Component
	{
		var holder = new GameObject(typeof(T).Name);
		holder.AddComponent<T>();
		return holder;
	}

	static GameObject Sprite(string name, float x, float y, float alpha = 1, GameObject parent = null)
	{
		var sprite = new GameObject(name);
		// The parent is set before localPosition, so x and y are offsets from the parent; a null
		// parent makes a root object.
		sprite.transform.parent = parent?.transform;
		sprite.transform.localPosition = new Vector3(x, y, 0);
		sprite.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
		return sprite;
	}

	static void Box(GameObject item, bool on) => item.AddComponent<BoxCollider>().enabled = on;

	static void Button(GameObject item, GameObject target, string message, bool on)
	{
		// The collider is always on so clicks reach the object; on only enables the tk2dButton,
		// which sends nothing while disabled.
		Box(item, true);
		var button = item.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.enabled = on;
	}

	static AudioSource Sound(string name) => new GameObject(name).AddComponent<AudioSource>();
}
