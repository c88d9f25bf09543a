using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the splash scene and runs frames; reads one command a line from standard input (see
/// README.md). End of input quits.
/// </summary>
public static class Program
{
	/// <summary>Frames run after each command, so that what it caused shows.</summary>
	public const int FramesPerCommand = 15;

	static readonly Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode>
	{
		{ "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }, { "left", KeyCode.LeftArrow }, { "right", KeyCode.RightArrow },
		{ "enter", KeyCode.Return }, { "esc", KeyCode.Escape }, { "delete", KeyCode.Delete },
	};

	public static void Main()
	{
		Scenes.Start();
		string line;
		while (!Application.isQuitting && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (!Run(words)) Console.WriteLine("unknown command: " + line);
		}
	}

	/// <summary>Runs one command; false if it is not one.</summary>
	public static bool Run(string[] words)
	{
		int frames = FramesPerCommand;
		bool hold = words[0] == "hold" && words.Length == 3 && int.TryParse(words[2], out frames);
		if (keys.TryGetValue(words[hold ? 1 : 0], out KeyCode key)) { if (hold) Input.Hold(key); else Input.Press(key); }
		else if (words[0] == "wait" && words.Length == 2 && int.TryParse(words[1], out frames)) { }
		else if (words[0] == "show") { Console.Write(Scenes.Show()); return true; }
		else return false;
		for (int i = 0; i < frames && !Application.isQuitting; i++) Engine.Frame();
		Input.Release(key);
		return true;
	}
}
