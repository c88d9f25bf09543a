using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds each scene as Unity would load it: the root objects the code finds by name, each project
/// script on its object, and the serialized fields the code reads. Nothing else.
/// </summary>
public static partial class Scenes
{
	static bool registered;

	/// <summary>Loads the first scene, the splash.</summary>
	public static void Start()
	{
		if (!registered) SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
		registered = true;
		Engine.LoadFirstScene("Splash");
	}

	static void Build(string name)
	{
		Engine.BeginBuild();
		switch (name)
		{
			case "Splash": Splash(); break;
			case "UI": Menu(); break;
			case "Game": Game(); break;
		}
		Engine.EndBuild();
	}

	static partial void Menu();
	static partial void Game();

	static void Splash()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		new GameObject("Logo").AddComponent<SpriteRenderer>().transform.parent = camera.transform;
		camera.AddComponent<PlayshoujiMp4>();
	}

	/// <summary>The scene's name, the text of each visible label, the name of each visible sprite and the value of each slider.</summary>
	public static string Show()
	{
		StringBuilder text = new StringBuilder("scene " + Engine.SceneName + "\n");
		foreach (UIWidget w in Engine.FindAll<UIWidget>().Where(w => w.enabled && w.alpha > 0 && Shown(w.transform)))
		{
			string shown = w is UILabel l ? l.text : w is UISprite s ? s.spriteName : null;
			if (!string.IsNullOrEmpty(shown)) text.Append("  " + Path(w.transform) + ": " + shown + "\n");
		}
		foreach (UISlider s in Engine.FindAll<UISlider>()) text.Append("  " + Path(s.transform) + ": " + s.value + "\n");
		return text.ToString();
	}

	/// <summary>
	/// Marks that the code only switches on and off: each gets a blank sprite named after it, so
	/// that show lists it while it is on.
	/// </summary>
	static void Marks(Transform parent, params string[] paths)
	{
		foreach (string path in paths) parent.Find(path).gameObject.AddComponent<UISprite>().spriteName = path.Substring(path.LastIndexOf('/') + 1);
	}

	static string Path(Transform t)
	{
		return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
	}
}
