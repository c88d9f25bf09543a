// Stand-in for Unity's object model: Object, Component, Behaviour, MonoBehaviour, GameObject.
// It keeps the hierarchy, components and active state in memory and follows Unity's null rule.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Marks a plug-in stand-in type: a missing one is added on demand, as a scene file would hold it.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class StandInAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public class Object
	{
		internal bool destroyed;
		string objName = "";

		public virtual string name { get { return objName; } set { objName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object u ? this == u : (o == null && IsNull(this)); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		/// <summary>
		/// Gives the name alone, unlike Unity, which adds the type in brackets.
		/// </summary>
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Engine.Destroy(obj, t); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Instantiate(original, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Instantiate(original, position, rotation);
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, position, rotation);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public void SendMessage(string method, object value = null) { go.SendMessage(method, value); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				// Setting false calls no OnDisable here, unlike Unity, which calls it on an awoken
				// behaviour of an active object.
				if (isEnabled == value) return;
				isEnabled = value;
				if (value && this is MonoBehaviour m && m.awoken && go.activeInHierarchy) Engine.Call(m, "OnEnable");
			}
		}
	}

	public class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waiting;
		internal float resumeAt;
		internal int lastFrame;
		internal bool done;
		internal MonoBehaviour owner;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal readonly List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this };
			c.stack.Push(routine);
			coroutines.Add(c);
			Engine.Step(c);
			return c;
		}
		public void StopAllCoroutines() { foreach (Coroutine c in coroutines) c.done = true; coroutines.Clear(); }
		public void Invoke(string method, float time) { invokes.Add(new KeyValuePair<string, float>(method, Time.time + time)); }
		public void CancelInvoke() { invokes.Clear(); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isTemplate;
		internal bool active = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool template)
		{
			this.name = name;
			isTemplate = template;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
			if (!template) Engine.Objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return !destroyed && !isTemplate && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Engine.Activate(this);
			if (was && !activeInHierarchy) Engine.Deactivate(this);
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			if (Engine.AddsOnDemand(type))
				return AddComponent(type == typeof(Collider) ? typeof(BoxCollider) : type == typeof(Collider2D) ? typeof(BoxCollider2D) : type);
			return null;
		}
		public T GetComponentInChildren<T>() where T : class
		{
			// Inactive children are searched too, unlike Unity's default, which skips inactive
			// objects.
			foreach (Component c in components) if (c is T t) return t;
			foreach (Transform child in transform) { T t = child.gameObject.GetComponentInChildren<T>(); if (t != null) return t; }
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour m && activeInHierarchy) Engine.Awaken(m);
			return c;
		}

		public void SendMessage(string method, object value = null)
		{
			// A message no script takes is dropped silently, unlike Unity's default, which logs an
			// error when nothing receives it.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour m) Engine.Call(m, method, value);
		}

		public static GameObject Find(string path)
		{
			string[] parts = path.Trim('/').Split('/');
			foreach (GameObject g in Engine.Objects.ToArray())
			{
				if (g.name != parts[0] || !g.activeInHierarchy || (path.StartsWith("/") && g.transform.parent != null)) continue;
				Transform t = g.transform;
				for (int i = 1; i < parts.Length && t != null; i++) t = t.FindExisting(parts[i]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			// An undefined tag gives null here, unlike Unity, which throws.
			return Engine.Objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}
}
