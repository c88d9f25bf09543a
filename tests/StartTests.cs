using System;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashMarksItselfSeenAndLoadsTheMenuAfterASecond()
	{
		Play.Start();
		Play.Frames(20);
		Assert.Equal(0, Play.Saved("1140"));
		Assert.Equal("Splash", Engine.SceneName);
		Play.Frames(15);
		Assert.Equal(1, Play.Saved("1140"));
		Assert.Equal("UI", Engine.SceneName);
	}
}

public class FlileDataTests
{
	static FlileData LoadedAgain()
	{
		return (FlileData)Activator.CreateInstance(typeof(FlileData), true);
	}

	[Fact]
	public void FreshSaveHoldsTheStartingValues()
	{
		FlileData.GetInstance().DeleteFile();
		FlileData data = LoadedAgain();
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
		FlileData.GetInstance().DeleteFile();
		FlileData.GetInstance().WriteDate("1032", 345);
		FlileData.GetInstance().WriteDate("1069", 7);
		Assert.Equal(345, LoadedAgain().LoadData("1032").num);
		Assert.Equal(7, LoadedAgain().LoadData("1069").num);

		FlileData.GetInstance().DeleteFile();
		Assert.Equal(0, FlileData.GetInstance().LoadData("1032").num);
		Assert.Equal(1, LoadedAgain().LoadData("1069").num);
	}
}
