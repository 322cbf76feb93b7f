// A small working replacement for iTween and iTweenPath, with only the members that src/ calls.
// Every ease moves at even speed: the end value and the time are right, the curve is not.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>A tween is a component on its object that moves one value a frame from where it was to the target.</summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutSine, easeOutBounce, easeOutElastic, easeInOutElastic }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool running, paused, local;
	float delay, time, elapsed, distance;
	Vector3 from, to;
	Vector3[] path;
	LoopType loop;

	/// <summary>Keys in any case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => launch(target, "move", args);
	public static void ScaleTo(GameObject target, Hashtable args) => launch(target, "scale", args);
	public static void RotateTo(GameObject target, Hashtable args) => launch(target, "rotate", args);

	public static void Pause(GameObject target) { foreach (var t in tweens(target)) t.paused = true; }
	public static void Resume(GameObject target) { foreach (var t in tweens(target)) t.paused = false; }
	public static void Stop(GameObject target) { foreach (var t in tweens(target)) Destroy(t); }

	static List<iTween> tweens(GameObject target) => target.components.FindAll(c => c is iTween).ConvertAll(c => (iTween)c);

	static void launch(GameObject target, string kind, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = number("delay", args, 0);
		tween.local = args["islocal"] is bool b && b;
		tween.loop = args["looptype"] is LoopType l ? l : LoopType.none;
	}

	static float number(string key, Hashtable args, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	/// <summary>Where the tween starts: read when its delay is over.</summary>
	void begin()
	{
		// A tween that begins stops the others of its kind on its object, running or paused.
		foreach (var t in tweens(gameObject)) if (t != this && t.kind == kind && (t.running || t.paused)) Destroy(t);
		running = true;
		from = value;
		to = args["position"] is Vector3 p ? p : new Vector3(number("x", args, from.x), number("y", args, from.y), number("z", args, from.z));
		if (args["path"] is Vector3[] nodes)
		{
			path = new Vector3[nodes.Length + 1];
			path[0] = from;
			nodes.CopyTo(path, 1);
			for (int i = 1; i < path.Length; i++) distance += length(path[i] - path[i - 1]);
		}
		else distance = length(to - from);
		time = args.ContainsKey("time") ? number("time", args, 1) : args.ContainsKey("speed") ? distance / number("speed", args, 1) : 1;
	}

	void Update()
	{
		if (paused) return;
		if (delay > 0) { delay -= Time.deltaTime; return; }
		if (!running) begin();
		elapsed += Time.deltaTime;
		if (loop == LoopType.none && elapsed >= time)
		{
			value = path == null ? to : path[path.Length - 1];
			Destroy(this);
			complete();
			return;
		}
		float f = loop == LoopType.none ? elapsed / time : Mathf.Repeat(elapsed, time) / time;
		if (loop == LoopType.pingPong && Mathf.Repeat(elapsed, 2 * time) >= time) f = 1 - f;
		value = path == null ? from + (to - from) * f : along(f);
		// A looping tween sends its oncomplete each time one loop ends, and goes on.
		if (loop != LoopType.none && Mathf.Repeat(elapsed, time) < Time.deltaTime) complete();
	}

	void complete()
	{
		string method = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(method)) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(method);
	}

	/// <summary>The point at that share of the path's length.</summary>
	Vector3 along(float f)
	{
		float left = f * distance;
		for (int i = 1; i < path.Length; i++)
		{
			float part = length(path[i] - path[i - 1]);
			if (left <= part && part > 0) return path[i - 1] + (path[i] - path[i - 1]) * (left / part);
			left -= part;
		}
		return path[path.Length - 1];
	}

	static float length(Vector3 v) => (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);

	/// <summary>RotateTo turns through the raw angle of z: -1080 is three turns.</summary>
	Vector3 value
	{
		get
		{
			if (kind == "scale") return transform.localScale;
			if (kind == "rotate") return (local ? transform.localRotation : transform.rotation).eulerAngles;
			return local ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (kind == "rotate" && local) transform.localRotation = Quaternion.Euler(0, 0, value.z);
			else if (kind == "rotate") transform.rotation = Quaternion.Euler(0, 0, value.z);
			else if (local) transform.localPosition = value;
			else transform.position = value;
		}
	}
}

/// <summary>A named path of nodes in the scene.</summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public Vector3[] nodes;

	/// <summary>The nodes of the loaded scene's path of exactly that name.</summary>
	public static Vector3[] GetPath(string requestedName)
	{
		foreach (var o in Engine.objects)
			if (o.GetComponent<iTweenPath>() is iTweenPath p && p.pathName == requestedName) return p.nodes;
		return null;
	}
}
