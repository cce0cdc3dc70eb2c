// Working replacement for the iTween tween library, written from the game's calls: MoveTo, MoveBy,
// ScaleTo, RotateTo, RotateBy, Pause, Resume and Hash. A tween is a component on the tweened object,
// advanced in Update by Time.deltaTime.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutElastic, easeOutBounce, easeInOutExpo, easeInOutBack }
	public enum LoopType { none, loop, pingPong }

	string kind;
	bool by, paused, running, back, done;
	Hashtable args;
	EaseType ease;
	LoopType loop;
	Vector3 from, to;
	float delay, time, elapsed;

	// Keys ignore case: "easetype" and "easeType" are one key.
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", false, args);
	public static void MoveBy(GameObject target, Hashtable args) => Launch(target, "move", true, args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", false, args);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", false, args);
	// RotateBy counts in full turns.
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, "rotate", true, args);
	public static void Pause(GameObject target) => SetPaused(target, true);
	public static void Resume(GameObject target) => SetPaused(target, false);

	static void SetPaused(GameObject target, bool value)
	{
		foreach (var c in target.components)
			if (c is iTween t) t.paused = value;
	}

	// A new tween of the same kind stops the one running on that object.
	static void Launch(GameObject target, string kind, bool by, Hashtable args)
	{
		foreach (var c in target.components)
			if (c is iTween t && t.kind == kind) t.Stop();
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.by = by;
		tween.args = args;
		tween.delay = Number("delay", 0, args);
		// A missing or unknown ease gives linear here; iTween's own default is easeOutExpo.
		tween.ease = Choice<EaseType>("easetype", args);
		tween.loop = Choice<LoopType>("looptype", args);
	}

	void Stop()
	{
		done = true;
		Destroy(this);
	}

	void Update()
	{
		if (done || paused) return;
		if (!running)
		{
			if ((delay -= Time.deltaTime) > 0.0001f) return;
			running = true;
			from = Value;
			to = Target();
			time = args.ContainsKey("speed") ? Distance() / Number("speed", 1, args) : Number("time", 1, args);
		}
		elapsed += Time.deltaTime;
		float p = time <= 0 || elapsed / time > 0.9999f ? 1 : elapsed / time;
		float e = Ease(back ? 1 - p : p);
		Value = new Vector3(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e);
		if (p < 1) return;
		if (loop == LoopType.none) Stop();
		elapsed = 0;
		if (loop == LoopType.pingPong) back = !back;
		var method = args["oncomplete"] as string;
		// Any oncompleteparams entry is ignored; iTween passes it along with the message.
		if (!string.IsNullOrEmpty(method)) (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(method);
	}

	Vector3 Value
	{
		get => kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.eulerAngles;
		set
		{
			if (kind == "move") transform.position = value;
			else if (kind == "scale") transform.localScale = value;
			else transform.eulerAngles = value;
		}
	}

	// An axis left out keeps its value.
	Vector3 Target()
	{
		Vector3 v = args["position"] is Vector3 p ? p : by ? new Vector3(0, 0, 0) : from;
		float unit = by && kind == "rotate" ? 360 : 1;
		v.x = Number("x", v.x / unit, args) * unit;
		v.y = Number("y", v.y / unit, args) * unit;
		v.z = Number("z", v.z / unit, args) * unit;
		return by ? from + v : v;
	}

	float Distance() => (float)Math.Sqrt(Math.Pow(to.x - from.x, 2) + Math.Pow(to.y - from.y, 2) + Math.Pow(to.z - from.z, 2));

	static float Number(string key, float fallback, Hashtable args) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

	// An enum value or its name; anything else is the first value (linear, none).
	static T Choice<T>(string key, Hashtable args) where T : struct => args[key] is T v ? v : Enum.TryParse(args[key] as string, out v) ? v : default;

	float Ease(float t)
	{
		if (t <= 0 || t >= 1) return t;
		switch (ease)
		{
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutElastic:
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
			case EaseType.easeOutBounce:
				return Bounce(t);
			case EaseType.easeInOutExpo:
				return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * t)) / 2;
			case EaseType.easeInOutBack:
				const double s = 1.70158 * 1.525;
				return (float)(t < 0.5 ? Math.Pow(2 * t, 2) * ((s + 1) * 2 * t - s) / 2 : (Math.Pow(2 * t - 2, 2) * ((s + 1) * (2 * t - 2) + s) + 2) / 2);
			default:
				return t;
		}
	}

	static float Bounce(float t)
	{
		const float n = 7.5625f, d = 2.75f;
		if (t < 1 / d) return n * t * t;
		if (t < 2 / d) return n * (t -= 1.5f / d) * t + 0.75f;
		if (t < 2.5f / d) return n * (t -= 2.25f / d) * t + 0.9375f;
		return n * (t -= 2.625f / d) * t + 0.984375f;
	}
}
