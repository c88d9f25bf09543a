// Stand-in for Unity's runtime services: Time, Input, Resources, Screen, Application, Debug,
// the yield instructions and SceneManager. The host drives them through Engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum KeyCode { None, Return, Escape, Delete, UpArrow, DownArrow, RightArrow, LeftArrow, KeypadEnter, JoystickButton0 }

	public static class Time
	{
		/// <summary>The unscaled length of one frame.</summary>
		public const float FrameLength = 1f / 30f;
		public static float timeScale = 1f;
		public static float deltaTime { get { return FrameLength * timeScale; } }
		public static float time { get; internal set; }
		public static float fixedTime { get { return time; } }
		public static int frameCount { get; internal set; }
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();
		/// <summary>Presses a key: GetKeyDown and GetKey are true in the next frame.</summary>
		public static void Press(KeyCode key) { pressed.Add(key); }
		/// <summary>Holds a key down until Release: GetKey is true in each frame meanwhile.</summary>
		public static void Hold(KeyCode key) { pressed.Add(key); held.Add(key); }
		public static void Release(KeyCode key) { held.Remove(key); }
		internal static void NextFrame()
		{
			down.Clear();
			down.UnionWith(pressed);
			pressed.Clear();
		}
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKey(KeyCode key) { return down.Contains(key) || held.Contains(key); }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static bool fullScreen;
		public static int sleepTimeout;
	}

	public static class Application
	{
		/// <summary>The save folder: the environment variable GAME_DATA_DIR, else ~/.boatgame.</summary>
		public static string persistentDataPath
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".boatgame");
				Directory.CreateDirectory(dir);
				return dir;
			}
		}
		public static bool isQuitting { get; internal set; }
		public static void Quit() { isQuitting = true; }
	}

	public static class Debug
	{
		public static readonly List<string> Logged = new List<string>();
		public static void LogError(object message)
		{
			Logged.Add(Convert.ToString(message));
			Console.Error.WriteLine(message);
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		/// <summary>A blank placeholder: a texture for a path under Textures/, else an empty prefab template.</summary>
		public static Object Load(string path)
		{
			return Load(path, path.StartsWith("Textures/") ? typeof(Texture2D) : typeof(GameObject));
		}
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			string key = type.Name + ":" + path;
			if (!loaded.TryGetValue(key, out Object o))
			{
				string name = path.Substring(path.LastIndexOf('/') + 1);
				o = type == typeof(GameObject) ? new GameObject(name, true) : (Object)Activator.CreateInstance(type);
				o.name = name;
				loaded[key] = o;
			}
			return o;
		}
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { progress = 1f, isDone = true }; }
	}

	public class YieldInstruction { }
	public class WaitForEndOfFrame : YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation = true;
	}

	public class Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	/// <summary>A curve through its keys, straight between them; with no keys it is the identity.</summary>
	public class AnimationCurve
	{
		public Keyframe[] keys = new Keyframe[0];
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		public float Evaluate(float t)
		{
			if (keys.Length == 0) return t;
			if (t <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (t <= keys[i].time)
					return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * (t - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
			return keys[keys.Length - 1].value;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}
	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		/// <summary>Raised once a scene has been loaded: the host builds its objects here.</summary>
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		static string active = "";
		public static Scene GetActiveScene() { return new Scene { name = active }; }

		public static void LoadScene(string name) { Engine.pendingScene = new AsyncOperation { scene = name, progress = 0.9f }; }
		public static AsyncOperation LoadSceneAsync(string name)
		{
			AsyncOperation op = new AsyncOperation { scene = name };
			Engine.loading.Add(op);
			return op;
		}

		internal static void Load(string name)
		{
			active = name;
			sceneLoaded?.Invoke(new Scene { name = name }, LoadSceneMode.Single);
		}
	}
}
