// Stand-in for the Unity engine's player loop: the members that only the player and the tests drive.
// A frame is 0.02 s: physics, then Start and Update, due Invokes, OnGUI, destroys, a pending scene load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		public static Action<string> SceneBuilder;
		public static int Loads;
		internal static double time;
		internal static string scene, guiClick, lastGui = "";
		internal static int row = -1;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroys = new List<Object>();
		internal static readonly List<(MonoBehaviour who, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static readonly List<string> gui = new List<string>(), buttons = new List<string>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// Clears the scene and the clock, as a new start of the player.
		public static void Reset()
		{
			foreach (var o in objects.ToList()) Remove(o);
			destroys.Clear();
			invokes.Clear();
			touching.Clear();
			time = 0;
			scene = null;
			lastGui = "";
		}

		public static void Run(float seconds)
		{
			for (int n = Frames(seconds); n > 0; n--) Frame();
		}

		public static int Frames(float seconds) => (int)Math.Round(seconds / Step);

		public static void Frame()
		{
			time += Step;
			Physics();
			var all = Behaviours();
			foreach (var b in all)
				if (!b.started && b.enabled && !b.destroyed)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (var b in all)
				if (b.started && b.enabled && !b.destroyed) Call(b, "Update");
			foreach (var i in invokes.Where(i => i.due <= time + 1e-6).ToList())
			{
				invokes.Remove(i);
				if (!i.who.destroyed) Call(i.who, i.method);
			}
			gui.Clear();
			buttons.Clear();
			foreach (var b in Behaviours()) if (b.enabled) Call(b, "OnGUI");
			var text = string.Join("\n", gui);
			if (text != lastGui && text != "") Debug.Log(text);
			lastGui = text;
			while (destroys.Count > 0)
			{
				var o = destroys[0];
				destroys.RemoveAt(0);
				Remove(o);
			}
			if (scene != null)
			{
				var name = scene;
				scene = null;
				foreach (var o in objects.Where(o => !Kept(o)).ToList()) Remove(o);
				Debug.Log("Scene loaded: " + name);
				Loads++;
				SceneBuilder?.Invoke(name);
			}
		}

		// Clicks the GUI button with that text, if the last frame drew one; runs a frame.
		public static bool ClickGui(string text)
		{
			if (!buttons.Contains(text)) return false;
			guiClick = text;
			Frame();
			guiClick = null;
			return true;
		}

		// Sends a mouse message, such as OnMouseDown, to the object's behaviours.
		public static void Send(GameObject target, string method) => target.Broadcast(method);

		public static IEnumerable<Component> Components(GameObject target) => target.components;

		internal static void Draw(string text)
		{
			if (row >= 0 && gui.Count > row) gui[gui.Count - 1] += "  " + text;
			else gui.Add(text);
		}

		internal static bool Call(Component c, string method, object arg = null)
		{
			var m = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(x => x.Name == method);
			if (m == null) return false;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (Exception e)
			{
				e = e.InnerException ?? e;
				Debug.Log(e.GetType().Name + ": " + e.Message + " (" + c.GetType().Name + "." + method + ")");
			}
			return true;
		}

		static List<MonoBehaviour> Behaviours() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		// Two enabled boxes on active objects that overlap in x and y touch.
		static void Physics()
		{
			// Unity sends trigger messages only when a collider is a trigger and one object has a
			// Rigidbody, and sends OnTriggerExit on parting; this stub pairs any two enabled
			// colliders under 1 apart in x and y and never sends OnTriggerExit.
			var boxes = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Vector3 a = boxes[i].transform.position, b = boxes[j].transform.position;
					if (Math.Abs(a.x - b.x) < 1 && Math.Abs(a.y - b.y) < 1) now.Add((boxes[i], boxes[j]));
				}
			foreach (var (a, b) in now)
			{
				var method = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				a.gameObject.Broadcast(method, b);
				b.gameObject.Broadcast(method, a);
			}
			touching = now;
		}

		static bool Kept(GameObject o) => o.kept || (!(o.transform.parent is null) && Kept(o.transform.parent.gameObject));

		static void Remove(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				foreach (var child in objects.Where(c => c.transform.parent == g.transform).ToList()) Remove(child);
				foreach (var c in g.components.ToList()) Remove(c);
				objects.Remove(g);
			}
			else
			{
				var c = (Component)o;
				// Only OnDisable is called here; Unity also calls OnDestroy on a destroyed
				// behaviour, which this stub never does.
				if (c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy) Call(c, "OnDisable");
				c.gameObject.components.Remove(c);
			}
			o.destroyed = true;
		}
	}
}
