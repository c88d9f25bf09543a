using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game as the host does: a fresh save in a folder of the tests' own, frames and keys.</summary>
public static class Play
{
	[ModuleInitializer]
	internal static void SaveFolder()
	{
		string dir = Path.Combine(Path.GetTempPath(), "boatgame-tests-" + Environment.ProcessId);
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
	}

	/// <summary>
	/// Wipes the save, starts the random sequence and the clock afresh (so each test repeats,
	/// whichever tests ran before it) and loads the splash scene.
	/// </summary>
	public static void Start()
	{
		FileData.GetInstance().DeleteFile();
		UnityEngine.Random.InitState(1);
		typeof(Time).GetProperty("time").SetValue(null, 0f);
		typeof(Time).GetProperty("frameCount").SetValue(null, 0);
		Scenes.Start();
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Engine.Frame();
	}

	/// <summary>Runs host commands, e.g. "enter", "wait 30".</summary>
	public static void Keys(params string[] commands)
	{
		foreach (string c in commands) Assert.True(Program.Run(c.Split(' ')), c);
	}

	public static int Saved(string id)
	{
		return FileData.GetInstance().LoadData(id).num;
	}
}
