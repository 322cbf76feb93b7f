// Stand-in for the Unity engine (UnityEngine): the frame loop, scene loading, input, camera, screen,
// sound, particles, renderers and trigger colliders, with only the members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Unity's part: the loaded scene's objects and the frame loop. One call of Frame runs one frame.</summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, float due, string method, IEnumerator routine)> waits = new List<(MonoBehaviour, float, string, IEnumerator)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>Loads a requested scene; Start of new components; Update of enabled ones; due Invokes and coroutines; triggers.</summary>
		public static void Frame()
		{
			if (Application.requested != null)
			{
				string name = Application.requested;
				Application.requested = null;
				objects.Clear();
				waits.Clear();
				touching.Clear();
				Scenes.Load(name);
			}
			Time.time += Time.deltaTime;
			var behaviours = new List<MonoBehaviour>();
			foreach (var o in objects.ToArray())
				foreach (var c in o.components)
					if (c is MonoBehaviour m) behaviours.Add(m);
			foreach (var m in behaviours)
				if (!m.started && live(m) && m.enabled) { m.started = true; m.call("Start"); }
			foreach (var m in behaviours)
				if (m.started && live(m) && m.enabled) m.call("Update");
			foreach (var w in waits.ToArray())
			{
				if (w.due > Time.time || !waits.Remove(w) || !live(w.owner)) continue;
				if (w.routine == null) w.owner.call(w.method);
				else resume(w.owner, w.routine);
			}
			triggers();
		}

		static bool live(Component c) => !c.destroyed && !c.gameObject.destroyed;

		internal static void schedule(MonoBehaviour owner, float due, string method, IEnumerator routine) => waits.Add((owner, due, method, routine));

		internal static void resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				schedule(owner, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0), null, routine);
		}

		/// <summary>Two colliders that begin to overlap each get OnTriggerEnter with the other's collider.</summary>
		static void triggers()
		{
			var boxes = new List<Collider>();
			foreach (var o in objects)
				foreach (var c in o.components)
					if (c is Collider k) boxes.Add(k);
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Collider a = boxes[i], b = boxes[j];
					if (!a || !b || a.gameObject == b.gameObject || !overlap(a.transform, b.transform)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					a.gameObject.SendMessage("OnTriggerEnter", b);
					b.gameObject.SendMessage("OnTriggerEnter", a);
				}
			touching = now;
		}

		/// <summary>Each box is 1 x 1 in local units, placed by its world position and scale.</summary>
		static bool overlap(Transform a, Transform b)
		{
			Vector3 p = a.position, q = b.position, s = a.lossyScale, t = b.lossyScale;
			return Math.Abs(p.x - q.x) * 2 < Math.Abs(s.x) + Math.Abs(t.x) && Math.Abs(p.y - q.y) * 2 < Math.Abs(s.y) + Math.Abs(t.y);
		}
	}

	public static class Application
	{
		internal static string requested;
		/// <summary>The build index of the loaded scene: Scene1 = 0 … Scene6 = 5.</summary>
		public static int loadedLevel;

		/// <summary>The scene is swapped in when the frame ends.</summary>
		public static void LoadLevel(string name) { requested = name; }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static bool fullScreen = true;
		public static ScreenOrientation orientation;
	}

	public class Camera : Component
	{
		public static Camera main => Engine.objects.Find(o => o.GetComponent<Camera>())?.GetComponent<Camera>();

		/// <summary>100 pixels a unit, with the screen's (0, 0) at the camera's centre.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(transform.position.x + p.x / 100, transform.position.y + p.y / 100, p.z);
		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3((p.x - transform.position.x) * 100, (p.y - transform.position.y) * 100, p.z);
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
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
		public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
	}

	public class Collider : Component { }

	/// <summary>A 1 x 1 box in local units.</summary>
	public class BoxCollider : Collider { }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
