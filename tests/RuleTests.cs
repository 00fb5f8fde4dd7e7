/*
 * Calls the game classes directly in the test process to check single rules: screen scaling, saved
 * prefs, pin-down detection, scoring, camera follow, page scrolling and shop prices. Statics carry
 * over between tests, so each case sets the static fields it reads. Time is driven with Host.Frame
 * or Program.Execute instead of a child process.
 */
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
		// Points the prefs at a temporary file before the first test is constructed, so saves made
		// here touch no other run.
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.GetTempFileName());
	}

	public RuleTests()
	{
		// Each test starts on an empty scene, at normal time scale, at the 480x800 size the tap
		// coordinates assume.
		Host.Scene.Clear();
		Time.timeScale = 1;
		Screen.SetResolution(480, 800, false);
	}

	[Fact]
	public void GetGameScaleFitsTheSmallerSideOrGivesTheAskedAxis()
	{
		Screen.SetResolution(1080, 1920, false);
		// At 1080x1920 the width ratio is 1080/480 = 2.25 and the height ratio is 1920/800 = 2.4.
		// Axis 0 takes the smaller, axis 1 the height, and axis 2 gives 1.
		Assert.Equal(2.25f, Const1.getGameScale(true, 0));
		Assert.Equal(2.25f, Const1.getGameScale(false, 0));
		Assert.Equal(2.4f, Const1.getGameScale(false, 1));
		Assert.Equal(1f, Const1.getGameScale(false, 2));
		Screen.SetResolution(1600, 800, false);
		// At 1600x800 the height ratio of 1 is smaller than the width ratio of 3.33.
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
		// The file line has the same tab-separated form that Game.Play writes.
		Assert.Contains("int\tlevel\t7", File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS")));
		SavePoint.DeletePointKey("level");
		Assert.False(SavePoint.HasPointKey("level"));
		SavePoint.DeletePoint();
		Assert.False(SavePoint.HasPointKey("name"));

		GameObject pin = Host.Prefab("bottle", "bottle");
		// LoadModel returns the registered prefab itself, and null for an unknown name.
		Assert.Same(pin, new Tool().LoadModel("bottle"));
		Assert.Null(new Tool().LoadModel("no such prefab"));
	}

	[Fact]
	public void APinIsDownWhenOneAxisLeavesItsWholeNumberOrAMineWent()
	{
		AddScene scene = new GameObject("scene").AddComponent<AddScene>();
		// The statics are reset and the hit counter is read first, because earlier tests may leave
		// them set.
		AddScene.m_list_bowing.Clear();
		bolletcollider.m_b_collider_delete_land = false;
		int before = bolletcollider.m_i_collider_bowling_count;
		Bowing pin = Pin(new Vector3(0.5f, 0.5f, 0.5f)), other = Pin(new Vector3(2.5f, 0, 0));
		pin.m_bowling_object.transform.position = new Vector3(0.9f, 0.9f, 0.1f);
		// With the pin stored at 0, 0, 0, a move to (0.9, 0.9, 0.1) keeps it up, while z 1.5 makes
		// it down and is counted once.
		scene.check_bowing_fall();
		Assert.False(pin.isHit);
		pin.m_bowling_object.transform.position = new Vector3(0.9f, 0.9f, 1.5f);
		scene.check_bowing_fall();
		Assert.True(pin.isHit);
		Assert.False(other.isHit);
		Assert.Equal(before + 1, bolletcollider.m_i_collider_bowling_count);
		// With the mine flag set, the other pin counts as down without moving, and the counter
		// rises again.
		bolletcollider.m_b_collider_delete_land = true;
		scene.check_bowing_fall();
		bolletcollider.m_b_collider_delete_land = false;
		Assert.True(other.isHit);
		Assert.Equal(before + 2, bolletcollider.m_i_collider_bowling_count);
		// 126 frames of 0.02 s, 2.52 s in all, are enough for the downed pin's object to be
		// destroyed.
		for (int i = 0; i < 126; i++) Host.Frame(0.02f, null, KeyCode.None);
		Assert.False(pin.m_bowling_object);
	}

	[Fact]
	public void ALevelPageDraggedPastItsPlaceOnAWideScreenSettlesThere()
	{
		Program.Start();
		Screen.SetResolution(1080, 1920, false);
		// The drag moves the pages by device pixels, here 900 of the 480 to the next page.
		foreach (string line in new[] { "wait 2", "tap 560 1606", "wait 30", "swipe 1000 960 100 960", "wait 40", "swipe 1000 960 600 960", "wait 40" }) Program.Execute(line);
		Assert.Equal(2, Program.Menu.selectStage_currentPage);
		// Page 2 at 480 per page puts the scroll at -960.
		Assert.Equal(-960, Program.Menu.ScrollPosition.x);
	}

	static Bowing Pin(Vector3 at)
	{
		GameObject g = new GameObject("pin");
		g.transform.position = at;
		// The stored whole-number place is the start position cast to int, so (0.5, 0.5, 0.5) is
		// stored as 0, 0, 0.
		Bowing b = new Bowing { m_bowling_object = g, m_bowling_x = (int)at.x, m_bowling_y = (int)at.y, m_bowling_z = (int)at.z };
		AddScene.m_list_bowing.Add(b);
		return b;
	}

	[Fact]
	public void TheScoreAddsTheBonusForBallsLeftAndKeepsOnlyTheBest()
	{
		// A best score of -1 lets the first score be kept.
		GameMenu.scorePerStage[0] = -1;
		recordlevel.m_i_record_Select_level = 0;
		int[] ballsLeft = { 2, 1, 0 }, expected = { 3500, 1500, 500 };
		for (int i = 0; i < 3; i++)
		{
			Addscore.m_i_all_score = 0;
			Addscore.m_b_break = true;
			bolletcollider.m_i_collider_bowling_count = 5;
			UseBallCount.m_i_ball_left_count = ballsLeft[i];
			// Five pins make 500. Two balls left add 3000 and one adds 1000, giving 3500, 1500 and
			// 500, while the best stays 3500.
			Assert.Equal(expected[i], Addscore.Get_current_score());
			Assert.Equal(3500, GameMenu.scorePerStage[0]);
		}
		// Computed once until m_b_break is set again.
		bolletcollider.m_i_collider_bowling_count = 9;
		// The cached 500 comes back even though the pin count changed.
		Assert.Equal(500, Addscore.Get_current_score());
	}

	[Fact]
	public void MyCameraScriptsFollowsItsTargetDampedAndHeldInItsLimits()
	{
		MyCameraScripts follow = new GameObject("camera").AddComponent<MyCameraScripts>();
		GameObject target = new GameObject("target");
		follow.m_target = target.transform;
		target.transform.rotation = Quaternion.Euler(0, 90, 0);
		Host.Frame(0.02f, null, KeyCode.None);
		Vector3 at = follow.transform.position;
		// The angle moves 3 * 0.02 of the way to 90 degrees, the height 2 * 0.02 of the way to 5.
		Assert.Equal(-10 * Math.Sin(5.4 * Math.PI / 180), at.x, 3);
		// The x and z checks place the camera 10 from the target at the damped angle.
		Assert.Equal(0.2f, at.y, 3);
		Assert.Equal(-10 * Math.Cos(5.4 * Math.PI / 180), at.z, 3);

		target.transform.rotation = Quaternion.identity;
		target.transform.position = new Vector3(3, 0, 0);
		Host.Frame(0.02f, null, KeyCode.None);
		// A target at x 3 is held to 1.6, and this holds for both the camera and the target
		// itself.
		Assert.Equal(1.6f, follow.transform.position.x);
		Assert.Equal(1.6f, target.transform.position.x);

		target.transform.position = new Vector3(1, 0, 40);
		Host.Frame(0.02f, null, KeyCode.None);
		Assert.Equal(0, follow.transform.position.x);
		// A target 40 ahead puts the camera at z 20, with x back at 0.
		Assert.Equal(20, follow.transform.position.z);
	}

	[Fact]
	public void EachShopItemCostsItsPriceAndAddsItsCountAndIsSaved()
	{
		Program.Start();
		foreach (string line in new[] { "wait 2", "tap 406 697", "wait 30" }) Program.Execute(line);
		int coins = Const1.dianjin_MCoin;
		Program.Menu.addMbi("6800");
		Assert.Equal(coins + 6800, Const1.dianjin_MCoin);
		// Each price is shared by a mine item and a broom item: 2 * (200 + 300 + 500 + 600 + 800 +
		// 1000) = 6800, the coins added, so the loop ends at the starting count.
		int[] prices = { 200, 300, 500, 600, 800, 1000 }, adds = { 3, 5, 7, 9, 15, 20 };
		for (int i = 0; i < 12; i++)
		{
			int mines = landcount.m_i_land_count, brooms = Sweep_Clear.m_Sweep_Clear, before = Const1.dianjin_MCoin;
			// The items sit in three columns 140 apart and four rows 141 apart; the first six add
			// mines and the last six add brooms.
			Program.Execute("tap " + (106 + i % 3 * 140) + " " + (232 + i / 3 * 141));
			Program.Execute("wait 30");
			Assert.Contains(Host.Drawn, d => d.name == "shopping/buySuccess");
			Assert.Equal(before - prices[i % 6], Const1.dianjin_MCoin);
			Assert.Equal(mines + (i < 6 ? adds[i] : 0), landcount.m_i_land_count);
			Assert.Equal(brooms + (i < 6 ? 0 : adds[i - 6]), Sweep_Clear.m_Sweep_Clear);
			Assert.Equal(Const1.dianjin_MCoin, PlayerPrefs.GetInt(GameMenu.save_name_mCoin));
			// Dismisses the purchase notice before the next item is bought.
			Program.Execute("tap 327 360");
			Program.Execute("wait 30");
			Assert.DoesNotContain(Host.Drawn, d => d.name == "shopping/buySuccess");
		}
		Assert.Equal(coins, Const1.dianjin_MCoin);
	}
}
