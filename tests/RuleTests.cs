using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, run in this process on the stand-in engine. They share its
/// static state, so they run one at a time, each on an empty scene.
/// </summary>
[Collection("engine")]
public class RuleTests
{
	static RuleTests()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.GetTempFileName());
	}

	public RuleTests()
	{
		Host.Scene.Clear();
		Time.timeScale = 1;
		Screen.SetResolution(480, 800, false);
	}

	[Fact]
	public void GetGameScaleFitsTheSmallerSideOrGivesTheAskedAxis()
	{
		Screen.SetResolution(1080, 1920, false);
		Assert.Equal(2.25f, Const1.getGameScale(true, 0));
		Assert.Equal(2.25f, Const1.getGameScale(false, 0));
		Assert.Equal(2.4f, Const1.getGameScale(false, 1));
		Assert.Equal(1f, Const1.getGameScale(false, 2));
		Screen.SetResolution(1600, 800, false);
		Assert.Equal(1f, Const1.getGameScale(true, 0));
	}

	[Fact]
	public void SavePointKeepsKeysInThePrefsAndToolLoadsRegisteredPrefabs()
	{
		SavePoint.SetIntPoint("level", 7);
		SavePoint.SetFloatPoint("speed", 1.5f);
		SavePoint.SetStringPoint("name", "ball");
		SavePoint.SaveGamePoint();
		Assert.Equal(7, SavePoint.GetPointint("level", 0));
		Assert.Equal(1.5f, SavePoint.GetPointFloat("speed", 0));
		Assert.Equal("ball", SavePoint.GetPointString("name", ""));
		Assert.Equal(3, SavePoint.GetPointint("missing", 3));
		Assert.True(SavePoint.HasPointKey("level"));
		Assert.Contains("int\tlevel\t7", File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS")));
		SavePoint.DeletePointKey("level");
		Assert.False(SavePoint.HasPointKey("level"));
		SavePoint.DeletePoint();
		Assert.False(SavePoint.HasPointKey("name"));

		GameObject pin = Host.Prefab("bottle", "bottle");
		Assert.Same(pin, new Tool().LoadModel("bottle"));
		Assert.Null(new Tool().LoadModel("no such prefab"));
	}
}
