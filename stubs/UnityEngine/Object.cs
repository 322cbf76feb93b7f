// Stand-in for the Unity engine (UnityEngine): objects, components and transforms, with only the
// members that src/ calls. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>Removes a component, or an object from the loaded scene, at once.</summary>
		public static void Destroy(Object target)
		{
			if (target == null) return;
			target.destroyed = true;
			if (target is Component c) c.gameObject.components.Remove(c);
			else Engine.objects.Remove((GameObject)target);
		}

		public static implicit operator bool(Object target) => !(target is null) && !target.destroyed;
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>The first object of the loaded scene with that name, at any depth, or null.</summary>
		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

		internal Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		/// <summary>Calls the method of that name on every component that has one; no receiver is silent.</summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (var c in components.ToArray()) c.call(method, value);
		}
	}

	public class Component : Object
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal void call(string method, object value = null)
		{
			var key = (GetType(), method);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(m.IsStatic ? null : this, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		bool on = true;

		/// <summary>A disabled behaviour gets no Start or Update; switching it off calls its OnDisable.</summary>
		public bool enabled
		{
			get => on;
			set { bool was = on; on = value; if (was && !value) call("OnDisable"); }
		}

		public void Invoke(string method, float seconds) => Engine.schedule(this, Time.time + seconds, method, null);

		/// <summary>Runs the routine to its first yield now, the rest as its waits fall due.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.resume(this, routine);
	}

	public class Transform : Component
	{
		Transform up;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		float turn;

		/// <summary>Setting the parent keeps the world position and turn, as Unity's does.</summary>
		public Transform parent
		{
			get => up;
			set
			{
				Vector3 at = position;
				Quaternion was = rotation;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = at;
				rotation = was;
			}
		}

		public Transform GetChild(int index) => children[index];

		float worldTurn => (up == null ? 0 : up.worldTurn) + turn;

		internal Vector3 lossyScale => up == null ? localScale : scaled(up.lossyScale, localScale);

		public Vector3 position
		{
			get => up == null ? localPosition : up.toWorld(localPosition);
			set => localPosition = up == null ? value : up.toLocal(value);
		}

		public Quaternion localRotation { get => Quaternion.Euler(0, 0, turn); set => turn = value.eulerAngles.z; }
		public Quaternion rotation { get => Quaternion.Euler(0, 0, worldTurn); set => turn += value.eulerAngles.z - worldTurn; }

		public void Translate(Vector3 move) => position = position + turned(move, worldTurn);
		public void Rotate(Vector3 angles) => turn += angles.z;

		Vector3 toWorld(Vector3 point)
		{
			Vector3 p = localPosition + turned(scaled(localScale, point), turn);
			return up == null ? p : up.toWorld(p);
		}

		Vector3 toLocal(Vector3 point)
		{
			Vector3 p = turned((up == null ? point : up.toLocal(point)) - localPosition, -turn);
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}

		static Vector3 scaled(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

		static Vector3 turned(Vector3 v, float degrees)
		{
			double r = degrees * Math.PI / 180;
			return new Vector3((float)(v.x * Math.Cos(r) - v.y * Math.Sin(r)), (float)(v.x * Math.Sin(r) + v.y * Math.Cos(r)), v.z);
		}
	}
}
