// Stand-in for the Unity engine: the objects, components and helpers that the game's scripts call,
// and no more. It renders nothing and plays no sound; Engine.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			if (!(obj is null)) Engine.destroys.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			((obj as Component)?.gameObject ?? (GameObject)obj).kept = true;
		}

		// As in the engine, a destroyed object equals null.
		public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		static bool Alive(Object o) => !(o is null) && !o.destroyed;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;
		public Transform transform;
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only an exact name matches here; Unity also reads a name with a slash as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		/// <summary>
		/// Only the flag changes: unlike Unity, no OnEnable or OnDisable is called on the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) is null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		internal Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public void SendMessage(string method, object arg = null)
		{
			if (!Broadcast(method, arg)) Debug.Log("SendMessage " + method + " has no receiver!");
		}

		internal bool Broadcast(string method, object arg = null)
		{
			bool found = false;
			foreach (var c in components.ToArray())
				found |= Engine.Call(c, method, arg);
			return found;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				// Disabling calls OnDisable, but enabling never calls OnEnable, which Unity would
				// call.
				if (on && !value && gameObject.activeInHierarchy) Engine.Call(this, "OnDisable");
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string method, float time) => Engine.invokes.Add((this, method, Engine.time + time));

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition, eulerAngles, localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// Children are offset by the parent's position only; Unity also applies the parent's
			// rotation and scale.
			get => parent is null ? localPosition : parent.position + localPosition;
			set => localPosition = parent is null ? value : value - parent.position;
		}

		public void Rotate(Vector3 angles) => eulerAngles += angles;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		/// <summary>
		/// Exact comparison; Unity's Vector3 == treats nearly equal vectors as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object o) => o is Vector3 v && v == this;
		public override int GetHashCode() => (x, y, z).GetHashCode();
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) => this.type = type;
	}

	// A 1 by 1 box on the object's x and y.
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	// Sounds and particles only say when they start or stop; a sound starts again on each Play.
	public class Playing : Component
	{
		public bool isPlaying;

		public void Play()
		{
			if (!isPlaying || this is AudioSource) Debug.Log(gameObject.name + ": " + GetType().Name + " plays");
			isPlaying = true;
		}

		public void Stop()
		{
			if (isPlaying) Debug.Log(gameObject.name + ": " + GetType().Name + " stops");
			isPlaying = false;
		}
	}

	public class AudioSource : Playing { }

	public class ParticleSystem : Playing { }

	public class Animation : Component
	{
		public void Play(string clip) => Debug.Log(gameObject.name + ": Animation " + clip + " plays");
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();
		public int sortingOrder;
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out var v) ? v : new Vector2(0, 0);
		public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
	}

	// Screen units are world units.
	public class Camera
	{
		public static Camera main = new Camera();
		/// <summary>
		/// Returns the point unchanged; Unity projects it through the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Time
	{
		public static float time => (float)Engine.time;
		public static float deltaTime => Engine.Step;
	}

	public static class Mathf
	{
		public static float Repeat(float t, float length) => t - (float)Math.Floor(t / length) * length;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static void OpenURL(string url) => Debug.Log("Open URL: " + url);
	}

	// What OnGUI draws is logged by Engine when it changes; a horizontal group is one line.
	public static class GUILayout
	{
		public static void Label(string text) => Engine.Draw(text);

		public static bool Button(string text)
		{
			Engine.buttons.Add(text);
			Engine.Draw("[" + text + "]");
			return text == Engine.guiClick;
		}

		public static void BeginHorizontal() => Engine.row = Engine.gui.Count;
		public static void EndHorizontal() => Engine.row = -1;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Any name is stored and loaded at the end of the frame; Unity refuses a scene missing
		/// from the build settings.
		/// </summary>
		public static void LoadScene(string name) => Engine.scene = name;
	}
}

namespace UnityEngine.UI { }
