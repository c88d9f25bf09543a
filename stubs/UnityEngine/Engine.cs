// Stand-in for Unity's player loop, which the host drives: one Frame() call runs a frame
// (physics bodies, FixedUpdate, triggers, Start, Update, Invoke, coroutines, LateUpdate, end of
// frame, destroys, scene loads). Exceptions in a script's callback are logged and the loop goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Nothing from an outside library is involved here except Unity's behaviour, and the points
	/// below are where this loop differs from it.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static AsyncOperation pendingScene;
		internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static readonly HashSet<(Component, Component)> touching = new HashSet<(Component, Component)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<MonoBehaviour> pending;

		/// <summary>While a scene is being built, Awake and OnEnable wait until EndBuild, as in a scene load.</summary>
		public static void BeginBuild() { pending = new List<MonoBehaviour>(); }
		public static void EndBuild()
		{
			List<MonoBehaviour> list = pending;
			pending = null;
			foreach (MonoBehaviour m in list) if (!m.destroyed && !m.awoken && m.gameObject.activeInHierarchy) Awaken(m);
		}

		/// <summary>The name of the scene loaded last.</summary>
		public static string SceneName { get { return SceneManager.GetActiveScene().name; } }

		/// <summary>Loads a scene now, as the player does for the first scene (a new start, not quitting).</summary>
		public static void LoadFirstScene(string name)
		{
			Application.isQuitting = false;
			ChangeScene(name);
		}

		public static IEnumerable<T> FindAll<T>() where T : class
		{
			return Objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());
		}

		internal static bool AddsOnDemand(Type type)
		{
			return typeof(Component).IsAssignableFrom(type) && type != typeof(Transform)
				&& (type.Assembly == typeof(Engine).Assembly || type.IsDefined(typeof(StandInAttribute), true));
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo mi))
			{
				for (Type t = type; t != null && mi == null; t = t.BaseType)
					mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(type, name)] = mi;
			}
			return mi;
		}

		/// <summary>Calls a script's message method if it has one; a coroutine it returns is started.</summary>
		internal static void Call(MonoBehaviour m, string name, object arg = null)
		{
			MethodInfo mi = Method(m.GetType(), name);
			if (mi == null || m.destroyed) return;
			try
			{
				object r = mi.Invoke(m, mi.GetParameters().Length == 0 ? null : new[] { arg });
				if (r is IEnumerator e) m.StartCoroutine(e);
			}
			catch (TargetInvocationException ex) { LogException(m, name, ex.InnerException); }
		}

		static void LogException(MonoBehaviour m, string name, Exception ex)
		{
			Debug.LogError(m.GetType().Name + "." + name + ": " + ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace);
		}

		internal static void Awaken(MonoBehaviour m)
		{
			if (pending != null) { pending.Add(m); return; }
			m.awoken = true;
			Call(m, "Awake");
			if (m.enabled && m.gameObject.activeInHierarchy) Call(m, "OnEnable");
		}

		static IEnumerable<GameObject> Tree(GameObject g)
		{
			yield return g;
			foreach (Transform c in g.transform) foreach (GameObject d in Tree(c.gameObject)) yield return d;
		}

		internal static void Activate(GameObject g)
		{
			foreach (GameObject o in Tree(g).Where(o => o.activeInHierarchy).ToList())
				foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList())
				{
					if (!m.awoken) Awaken(m);
					else if (m.enabled) Call(m, "OnEnable");
				}
		}

		internal static void Deactivate(GameObject g)
		{
			// Every object in the tree gets OnDisable, even a child that was already inactive,
			// unlike Unity, which calls it only on behaviours that were active and enabled.
			foreach (GameObject o in Tree(g).ToList())
				foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList())
				{
					m.StopAllCoroutines();
					if (m.awoken && m.enabled) Call(m, "OnDisable");
				}
		}

		internal static void Destroy(Object obj, float t) { destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject g)
			{
				foreach (GameObject o in Tree(g).ToList())
				{
					foreach (Component c in o.components.ToList()) DestroyNow(c);
					o.destroyed = true;
					Objects.Remove(o);
				}
				g.transform.parent?.children.Remove(g.transform);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour m)
				{
					m.StopAllCoroutines();
					m.CancelInvoke();
					// OnDisable is not called before OnDestroy here, unlike Unity, which disables
					// an active behaviour before destroying it.
					if (m.awoken) Call(m, "OnDestroy");
				}
				c.destroyed = true;
				if (!(c is Transform)) c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position ?? source.transform.position;
			copy.transform.localRotation = rotation ?? source.transform.rotation;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Value is Component c) Remap(c, map);
			if (copy.activeInHierarchy) Activate(copy);
			return map[original];
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			g.active = source.active;
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.localScale = source.transform.localScale;
			if (parent != null)
			{
				g.transform.SetParent(parent, false);
				g.transform.localPosition = source.transform.localPosition;
				g.transform.localRotation = source.transform.localRotation;
			}
			foreach (Component c in source.components.ToList())
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.go = g;
				foreach (FieldInfo f in Fields(c.GetType())) f.SetValue(n, f.GetValue(c));
				if (c is Behaviour b) ((Behaviour)n).enabled = b.enabled;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform) Clone(child.gameObject, g.transform, map);
			return g;
		}

		/// <summary>The fields a copy takes: all of a stand-in's, and a script's serialized ones.</summary>
		static IEnumerable<FieldInfo> Fields(Type type)
		{
			bool all = AddsOnDemand(type);
			for (Type t = type; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (all || f.IsPublic || f.IsDefined(typeof(SerializeField), false))) yield return f;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Fields(c.GetType()))
			{
				object v = f.GetValue(c);
				if (v is Object o && map.TryGetValue(o, out Object n)) f.SetValue(c, n);
				else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
				{
					Array copy = (Array)a.Clone();
					for (int i = 0; i < copy.Length; i++)
						if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object ne)) copy.SetValue(ne, i);
					f.SetValue(c, copy);
				}
			}
		}

		/// <summary>Runs one frame.</summary>
		public static void Frame()
		{
			Time.frameCount++;
			Time.time += Time.deltaTime;
			Input.NextFrame();
			// Load progress climbs by 0.1 a frame and stops at 0.9, whatever the scene holds,
			// unlike Unity, where it follows the real load.
			foreach (AsyncOperation op in loading) op.progress = Math.Min(0.9f, op.progress + 0.1f);

			List<MonoBehaviour> live = Live();
			foreach (Rigidbody2D body in Objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody2D>())) body.Step();
			// FixedUpdate runs exactly once per frame here, unlike Unity, which runs it on a fixed
			// time step, zero or several times in a frame.
			foreach (MonoBehaviour m in live) Call(m, "FixedUpdate");
			Triggers();
			foreach (MonoBehaviour m in Live()) if (!m.started) { m.started = true; Call(m, "Start"); }
			foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "Update");
			foreach (MonoBehaviour m in AllScripts())
				foreach (KeyValuePair<string, float> inv in m.invokes.Where(i => i.Value <= Time.time).ToList())
				{
					m.invokes.Remove(inv);
					if (!m.destroyed) Call(m, inv.Key);
				}
			Coroutines(false);
			foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "LateUpdate");
			Coroutines(true);

			foreach (KeyValuePair<Object, float> d in destroys.Where(d => d.Value <= Time.time).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.Key);
			}

			AsyncOperation ready = pendingScene ?? loading.FirstOrDefault(op => op.progress >= 0.9f && op.allowSceneActivation);
			if (ready != null)
			{
				pendingScene = null;
				loading.Clear();
				ready.progress = 1f;
				ready.isDone = true;
				ChangeScene(ready.scene);
			}
		}

		static void ChangeScene(string name)
		{
			// Every root object goes with the old scene here, unlike Unity, where objects marked
			// DontDestroyOnLoad stay.
			foreach (GameObject g in Objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
			destroys.RemoveAll(d => d.Key.destroyed);
			touching.Clear();
			SceneManager.Load(name);
		}

		static IEnumerable<MonoBehaviour> AllScripts()
		{
			return Objects.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static List<MonoBehaviour> Live()
		{
			return AllScripts().Where(m => m.awoken && m.enabled && !m.destroyed && m.gameObject.activeInHierarchy).ToList();
		}

		static void Coroutines(bool endOfFrame)
		{
			foreach (MonoBehaviour m in AllScripts())
				foreach (Coroutine c in m.coroutines.ToList())
				{
					if (c.done || m.destroyed) continue;
					bool go = endOfFrame ? c.waiting is WaitForEndOfFrame
						: !(c.waiting is WaitForEndOfFrame) && c.lastFrame < Time.frameCount && Ready(c);
					if (go) Step(c);
				}
		}

		static bool Ready(Coroutine c)
		{
			switch (c.waiting)
			{
				case WaitForSeconds _: return Time.time >= c.resumeAt;
				case AsyncOperation op: return op.isDone;
				case Coroutine inner: return inner.done;
				default: return true;
			}
		}

		/// <summary>Runs a coroutine up to its next yield; a nested IEnumerator runs inside it.</summary>
		internal static void Step(Coroutine c)
		{
			c.lastFrame = Time.frameCount;
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception ex) { LogException(c.owner, "coroutine", ex); more = false; c.stack.Clear(); break; }
				if (!more) { c.stack.Pop(); continue; }
				if (top.Current is IEnumerator nested) { c.stack.Push(nested); continue; }
				c.waiting = top.Current;
				if (c.waiting is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
				return;
			}
			c.done = true;
			c.owner.coroutines.Remove(c);
		}

		static Vector3 Size(Component c)
		{
			if (c is BoxCollider b) return b.size;
			if (c is BoxCollider2D b2) return b2.size;
			return Vector3.one;
		}

		static void Triggers()
		{
			List<Component> colliders = Objects.ToArray().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.Where(c => (c is Collider x && x.enabled) || (c is Collider2D y && y.enabled))).ToList();
			HashSet<(Component, Component)> now = new HashSet<(Component, Component)>();
			Vector3[] places = colliders.Select(c => c.transform.position).ToArray(), sizes = colliders.Select(Size).ToArray();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Vector3 pa = places[i], pb = places[j], sa = sizes[i], sb = sizes[j];
					// Overlap uses only the x and y of each position and the box size, ignoring
					// scale, rotation and isTrigger, and needs no Rigidbody, unlike Unity's
					// trigger rules.
					if (Math.Abs(pa.x - pb.x) >= (sa.x + sb.x) / 2 || Math.Abs(pa.y - pb.y) >= (sa.y + sb.y) / 2) continue;
					Component a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || (a is Collider) != (b is Collider)) continue;
					now.Add((a, b));
					// A 2D pair gets OnTriggerEnter2D once and never a stay message, and no pair
					// ever gets an exit message, unlike Unity's OnTriggerStay2D, OnTriggerExit and
					// OnTriggerExit2D.
					string message = a is Collider ? (touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter")
						: touching.Contains((a, b)) ? null : "OnTriggerEnter2D";
					if (message == null) continue;
					foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, message, b);
					foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, message, a);
				}
			touching.Clear();
			touching.UnionWith(now);
		}
	}
}
