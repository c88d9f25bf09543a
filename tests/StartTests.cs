/*
 * Checks the splash scene's timing and the save file's load, write and delete behaviour.
 */
using System;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashMarksItselfSeenAndLoadsTheMenuAfterASecond()
	{
		Play.Start();
		// After 20 frames the splash is still shown and key 1140 is still 0. After 35 frames it
		// has been set and the UI scene has loaded.
		Play.Frames(20);
		Assert.Equal(0, Play.Saved("1140"));
		Assert.Equal("Splash", Engine.SceneName);
		Play.Frames(15);
		Assert.Equal(1, Play.Saved("1140"));
		Assert.Equal("UI", Engine.SceneName);
	}
}

public class FileDataTests
{
	static FileData LoadedAgain()
	{
		// Calls the non-public constructor to build a second FileData outside the singleton, so it
		// reads only what the file holds.
		return (FileData)Activator.CreateInstance(typeof(FileData), true);
	}

	[Fact]
	public void FreshSaveHoldsTheStartingValues()
	{
		FileData.GetInstance().DeleteFile();
		FileData data = LoadedAgain();
		Assert.Equal(1, data.LoadData("1069").num);
		Assert.Equal(1, data.LoadData("1104").num);
		Assert.Equal(1, data.LoadData("1105").num);
		Assert.True(data.LoadData("1070").num > 0);
		Assert.Equal(0, data.LoadData("1032").num);
		Assert.Equal("1168", data.LoadData("1168").id);
	}

	[Fact]
	public void WrittenKeyIsReadBackFromTheFileAndDeleteBringsBackFreshValues()
	{
		FileData.GetInstance().DeleteFile();
		FileData.GetInstance().WriteData("1032", 345);
		FileData.GetInstance().WriteData("1069", 7);
		Assert.Equal(345, LoadedAgain().LoadData("1032").num);
		Assert.Equal(7, LoadedAgain().LoadData("1069").num);

		FileData.GetInstance().DeleteFile();
		// The singleton must also drop its in-memory values on delete, not only the file.
		Assert.Equal(0, FileData.GetInstance().LoadData("1032").num);
		Assert.Equal(1, LoadedAgain().LoadData("1069").num);
	}
}
