// The engine player's part: loads MainMenu, then takes typed commands, one a line, from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Player
{
	/// <summary>
	/// The loop ends when standard input closes and ReadLine gives null.
	/// </summary>
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Execute(line);
	}

	public static void Start()
	{
		// Invariant culture makes float.TryParse read 0.5 with a dot, and printed vectors use
		// dots, on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		// Set before the first load, since the frame that performs a load calls it to build the
		// new scene.
		Engine.SceneBuilder = Scenes.Build;
		Execute("load MainMenu");
	}

	// Runs one command. A command that loads a scene runs one more frame, in which the scene starts.
	public static void Execute(string line)
	{
		// Text after # is dropped and runs of spaces collapse: "drag a  b # note" gives drag, a,
		// b.
		var w = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		// If this command's frames loaded a scene, as a click whose handler calls LoadScene may,
		// the extra frame runs the new scene's Start calls before the next command.
		int loads = Engine.Loads;
		if (!Run(w)) Console.WriteLine("? " + string.Join(" ", w) + ": commands are load SCENE, wait SECONDS, drag NAME TARGET [SECONDS], click NAME, send NAME METHOD [ARG], add NAME COMPONENT [OBJECT|NUMBER...], show NAME");
		if (Engine.Loads != loads) Engine.Frame();
	}

	static bool Run(string[] w)
	{
		float seconds = 0.1f;
		switch (w[0])
		{
			case "load" when w.Length == 2:
				SceneManager.LoadScene(w[1]);
				Engine.Frame();
				return true;
			case "wait" when w.Length == 2 && float.TryParse(w[1], out seconds):
				Engine.Run(seconds);
				return true;
			// && binds tighter than ||: three words need no number, and a fourth must parse as
			// seconds.
			case "drag" when w.Length == 3 || w.Length == 4 && float.TryParse(w[3], out seconds):
				Drag(w[1], w[2], seconds);
				return true;
			case "click" when w.Length >= 2:
				// The remaining words are joined, so a GUI button whose text has spaces can be
				// clicked.
				Click(string.Join(" ", w.Skip(1)));
				return true;
			case "send" when w.Length == 3 || w.Length == 4:
				var target = Find(w[1]);
				if (target == null) return true;
				// A fourth word is sent as an int when it parses as one, else as the string, so
				// 0.5 arrives as text.
				target.SendMessage(w[2], w.Length < 4 ? null : int.TryParse(w[3], out var n) ? n : w[3]);
				Engine.Frame();
				return true;
			case "add" when w.Length >= 3:
				Add(w);
				return true;
			case "show" when w.Length == 2:
				Show(w[1]);
				return true;
		}
		return false;
	}

	static GameObject Find(string name)
	{
		var found = GameObject.Find(name);
		if (found == null) Console.WriteLine("? no active object named " + name);
		return found;
	}

	// The mouse reaches only objects with an enabled collider.
	static GameObject Pressable(string name)
	{
		var found = Find(name);
		// No Collider at all gives null from ?., which is not true, so that object is refused too.
		if (found == null || found.GetComponent<Collider>()?.enabled == true) return found;
		Console.WriteLine("? " + name + " has no enabled collider: nothing happens");
		return null;
	}

	static void Drag(string name, string onto, float seconds)
	{
		var item = Pressable(name);
		var target = item == null ? null : Find(onto);
		if (target == null) return;
		Input.mousePosition = item.transform.position;
		Engine.Send(item, "OnMouseDown");
		Input.mousePosition = target.transform.position;
		// Frames rounds seconds / 0.02, so 1.5 gives 75 drag frames; the loop stops early once the
		// item is destroyed, since a destroyed object equals null.
		for (int n = Math.Max(1, Engine.Frames(seconds)); n > 0 && item != null; n--)
		{
			Engine.Send(item, "OnMouseDrag");
			Engine.Frame();
		}
		if (item == null) return;
		Engine.Send(item, "OnMouseUp");
		Engine.Frame();
	}

	// Where no object has that name, clicks the GUI button with that text.
	static void Click(string name)
	{
		// ClickGui succeeds only if the previous frame drew a button with this text; otherwise the
		// object path below reports the failure.
		if (GameObject.Find(name) == null && Engine.ClickGui(name)) return;
		var item = Pressable(name);
		if (item == null) return;
		Input.mousePosition = item.transform.position;
		Engine.Send(item, "OnMouseDown");
		Engine.Send(item, "OnMouseUp");
		Engine.Frame();
	}

	// Adds a component of the game or the engine; the further words fill its GameObject and number fields in order.
	static void Add(string[] w)
	{
		var game = typeof(GameObject).Assembly;
		// Both lookups search only the assembly holding GameObject; a bare name is tried first,
		// then with the UnityEngine prefix.
		var type = game.GetType(w[2]) ?? game.GetType("UnityEngine." + w[2]);
		if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
		{
			Console.WriteLine("? no component class named " + w[2]);
			return;
		}
		var fields = type.GetFields().Where(f => f.FieldType == typeof(GameObject) || f.FieldType == typeof(float) || f.FieldType == typeof(int)).ToArray();
		// Words fill the fields in reflection order; extra words are dropped and missing ones
		// leave fields at their defaults.
		var values = w.Skip(3).Take(fields.Length).Select((word, i) => fields[i].FieldType == typeof(GameObject) ? Find(word) : Number(word, fields[i].FieldType)).ToArray();
		// Any word that failed was reported already, and nothing is created then.
		if (values.Any(v => v == null)) return;
		var component = (GameObject.Find(w[1]) ?? new GameObject(w[1])).AddComponent(type);
		for (int i = 0; i < values.Length; i++) fields[i].SetValue(component, values[i]);
	}

	static object Number(string word, Type type)
	{
		// The word is read as a float and converted; for an int field Convert rounds to even, so
		// 2.5 gives 2 and 3.5 gives 4.
		if (float.TryParse(word, out var n)) return Convert.ChangeType(n, type);
		Console.WriteLine("? " + word + " is not a number");
		return null;
	}

	static void Show(string name)
	{
		var item = Find(name);
		if (item == null) return;
		var t = item.transform;
		var sprite = item.GetComponent<tk2dSprite>();
		var box = item.GetComponent<Collider>();
		var sound = item.GetComponent<AudioSource>();
		var particles = item.GetComponent<ParticleSystem>();
		Console.WriteLine(name + ": position " + t.position + ", scale " + t.localScale + ", rotation " + t.eulerAngles
			+ (sprite == null ? "" : ", colour " + sprite.color)
			+ (box == null ? ", no collider" : box.enabled ? ", collider on" : ", collider off")
			+ ", components " + string.Join(" ", Engine.Components(item).Select(c => c.GetType().Name))
			+ (sound == null ? "" : sound.isPlaying ? ", sound playing" : ", sound stopped")
			+ (particles == null ? "" : particles.isPlaying ? ", particles playing" : ", particles stopped"));
	}
}
