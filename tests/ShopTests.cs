/*
 * Checks the screens reached after a level ends, the shop, and the lock that stops progress at
 * some levels, all in player processes. Fail repeats a judged miss three times to use up the
 * balls, and Unlocked seeds maxStagenum so a level can be played without winning the levels before
 * it. Star gates are reached by seeding stars with Stars, then winning the gate level with a mine
 * and a straight throw.
 */
using System.IO;
using System.Linq;
using Xunit;
using static Game;

/// <summary>The win, fail, shop and unlock screens, the offer wall, the star gates and the last level.</summary>
public class ShopTests
{
	const string WinShop = "tap 356 532\nwait 30\n", FailShop = "tap 345 545\nwait 30\n", ShopReturn = "tap 420 750\nwait 30\n";
	const string NextLevel = "tap 326 477\nwait 30\n", OfferWall = "[android] currentActivity.showOfferWall()";
	static readonly string Fail = string.Concat(Enumerable.Repeat(Miss + Judged, 3));

	static string Unlocked(int level) { return GameMenu.save_name_maxStagenum + "=" + level; }

	[Fact]
	public void TheWinScreenReplaysGoesOnLeavesOrShops()
	{
		// Going to the shop and back keeps the win screen. The replay resets level 1 to its pin
		// and three balls, and a second win then goes on to level 2, which has three pins.
		Game game = Play(Level1 + Strike + Judged + WinShop + "show\n" + ShopReturn + "show\ntap 164 481\nwait 30\nshow\n"
			+ Strike + Judged + NextLevel + "show\n", NoHints);
		Assert.True(Has(game.Show(0), "gui texture shopping/main"));
		Assert.True(Has(game.Show(1), "gui button smile"));
		string[] again = game.Show(2);
		Assert.Equal(new[] { -1.8f, 0, 0.9f }, At(again, "bottle"));
		Assert.Equal(3, Count(again, "gui button qiu1"));
		string[] next = game.Show(3);
		Assert.Equal(new[] { 0f, 0, -0.9f }, At(next, "bottle"));
		Assert.Equal(3, Count(next, "object bottle"));
		Assert.Equal(3, Count(next, "gui button qiu1"));

		game = Play(Level1 + Strike + Judged + "tap 249 478\nwait 5\nshow\n", NoHints);
		Assert.True(Has(game.Show(0), "gui button mainstart"));
	}

	[Fact]
	public void TheFailScreenRetriesLeavesOrShops()
	{
		// These are the same round trips from the fail screen. The retry resets the level, and
		// after a second fail the tap at 318 486 leaves to the main menu.
		Game game = Play(Level1 + Fail + FailShop + "show\n" + ShopReturn + "show\ntap 193 487\nwait 30\nshow\n"
			+ Fail + "tap 318 486\nwait 5\nshow\n", NoHints);
		Assert.True(Has(game.Show(0), "gui texture shopping/main"));
		Assert.True(Has(game.Show(1), "gui button againchallenge"));
		string[] again = game.Show(2);
		Assert.Equal(new[] { -1.8f, 0, 0.9f }, At(again, "bottle"));
		Assert.Equal(3, Count(again, "gui button qiu1"));
		Assert.True(Has(game.Show(3), "gui button mainstart"));

		// Level 29: a retry sets out its five ice blocks afresh, with none left over from the fail.
		game = Play(LevelSelect + NextPage + "tap 330 380\nwait 10\n" + Fail + "tap 193 487\nwait 30\nshow\n", NoHints, Unlocked(28));
		Assert.Equal(5, game.Show(0).Count(l => l.Contains(" tag ice ")));
	}

	[Fact]
	public void TheShopSellsTwelveItemsAsksTheOfferWallWhenShortAndReturns()
	{
		string item = "tap 106 232\nwait 30\n";
		// With no prefs the coins drawn are 15, so the first item brings up the shortage notice;
		// each of the two taps after a shortage closes it.
		Game game = Play(Menu + "tap 406 697\nwait 30\nshow\n" + item + "show\ntap 247 437\nwait 30\nshow\n" + item
			+ "tap 327 360\nwait 30\nshow\ntap 331 749\nwait 30\n" + ShopReturn + "show\n");
		string[] shop = game.Show(0);
		for (int i = 1; i <= 6; i++)
			Assert.True(Has(shop, "gui button shopping_L" + i + " ") && Has(shop, "gui button shopping_B" + i + " "), "item " + i);
		Assert.True(Has(shop, "gui texture math/1 (191, 737") && Has(shop, "gui texture math/5 (209, 737"));
		Assert.True(Has(game.Show(1), "gui texture shopping/Mbuzu"));
		Assert.False(Has(game.Show(2), "gui texture shopping/Mbuzu"));
		Assert.False(Has(game.Show(3), "gui texture shopping/Mbuzu"));
		// Across the two shortages, the offer wall line is written exactly twice.
		Assert.Equal(2, game.Output.Split('\n').Count(l => l == OfferWall));
		Assert.True(Has(game.Show(4), "gui button mainstart"));

		// With no mines left the tool bar, or the + beside it, opens the shop, whose return goes back
		// to the level, where the broom still opens its picker.
		game = Play(Level1 + Mine + "show\n" + ShopReturn + "show\ntap 469 158\nwait 3\nshow\n" + ShopReturn + Broom + "show\n", NoHints, GameMenu.save_name_landNum + "=0");
		Assert.True(Has(game.Show(0), "gui texture shopping/main"));
		Assert.True(Has(game.Show(1), "gui button pause"));
		Assert.True(Has(game.Show(2), "gui texture shopping/main"));
		Assert.False(Has(game.Show(3), "gui texture shopping/main"));
		Assert.True(Has(game.Show(3), "gui button ice "));
	}

	[Fact]
	public void AGateLevelWonWithTooFewStarsCanBeUnlockedForCoins()
	{
		// Plays level 20, the last slot of the first page, and wins it with a mine and a straight
		// throw; gate adds the next-level tap that meets the lock.
		string won = LevelSelect + "tap 410 640\nwait 5\n" + Mine + Straight + "wait 300\n", gate = won + NextLevel;
		// Won with 3 stars, then replayed and won with 2 (a ball, then a mine): the 3 are kept.
		Game game = Play(won + "tap 164 481\nwait 30\n" + Straight + "wait 300\n" + Mine + Strike + "wait 300\n" + NextLevel + "show\ntap 321 492\nwait 30\nshow\nquit\n",
			Stars(19, 0).Concat(new[] { NoHints, Unlocked(19) }).ToArray());
		// With 19 levels at zero stars, the 3 won here fall short, so the lock screen shows
		// instead of level 21.
		string[] locked = game.Show(0);
		Assert.True(Has(locked, "gui texture level_clear_lock/1"));
		Assert.True(Has(locked, "gui texture level_clear_lock/003 (319, 405"));
		// The unlock tap opens level 21, with its ice, and saves 20 levels open and 50 coins.
		Assert.True(Has(game.Show(1), "object 0 tag ice"));
		Assert.Equal("20", game.Prefs[GameMenu.save_name_maxStagenum]);
		Assert.Equal("50", game.Prefs[GameMenu.save_name_mCoin]);
		Assert.Equal("3", game.Prefs[GameMenu.save_name_starNumPerStage + 19]);

		// Rolls the saved maxStagenum back from 20 to 19 so that the gate locks again on the next
		// run.
		File.WriteAllLines(game.PrefsFile, File.ReadAllLines(game.PrefsFile).Select(l => l.StartsWith("int\t" + Unlocked(20).Replace("=", "\t")) ? "int\t" + Unlocked(19).Replace("=", "\t") : l));
		game.Again(gate + "tap 321 492\nwait 30\nshow\ntap 390 339\nwait 30\nshow\n");
		// This time the unlock tap calls the offer wall and the lock stays; the tap at 390 339
		// then returns to level select.
		Assert.Contains(OfferWall, game.Output);
		Assert.True(Has(game.Show(0), "gui texture level_clear_lock/1"));
		Assert.True(Has(game.Show(1), "gui button level_bullet"));
	}

	[Fact]
	public void NextLevelAfterTheLastLevelGoesBackToLevelSelect()
	{
		// Plays level 65, the fifth slot of the fourth page, with 64 levels open. The broom clears
		// its ice, and a mine and a straight throw win it.
		Game game = Play(LevelSelect + NextPage + NextPage + NextPage + "tap 410 250\nwait 5\n" + Broom + "tap 355 208\nwait 3\n"
			+ Mine + Straight + "wait 300\nshow\n" + NextLevel + "show\nquit\n", NoHints, Unlocked(64));
		Assert.True(Has(game.Show(0), "gui button smile"));
		Assert.True(Has(game.Show(1), "gui button level_bullet"));
		// No level follows, so maxStagenum stays at 64.
		Assert.Equal("64", game.Prefs[GameMenu.save_name_maxStagenum]);
	}

	/// <summary>
	/// Covers three gates: levels 20, 44 and 60. Counting the 3 stars won, 52 + 3 = 55 locks and 56
	/// opens; 128 locks and 129 opens; 170 locks and 171 opens. lockScreen names the lock texture
	/// that each gate draws.
	/// </summary>
	[Theory]
	[InlineData(19, 0, "tap 410 640", 52, 1)]
	[InlineData(19, 0, "tap 410 640", 53, 0)]
	[InlineData(43, 2, "tap 330 250", 125, 2)]
	[InlineData(43, 2, "tap 330 250", 126, 0)]
	[InlineData(59, 2, "tap 410 640", 167, 3)]
	[InlineData(59, 2, "tap 410 640", 168, 0)]
	public void AGateLevelUnlocksTheNextOnlyWithEnoughStars(int level, int pages, string tap, int starsBefore, int lockScreen)
	{
		string script = LevelSelect + string.Concat(Enumerable.Repeat(NextPage, pages)) + tap + "\nwait 5\n" + Mine + Straight + "wait 300\n" + NextLevel + "show\nquit\n";
		// Stars gives at most 3 per level, so 19, 43 and 59 levels can hold the 53, 126 and 168
		// stars asked for.
		Game game = Play(script, Stars(level, starsBefore).Concat(new[] { NoHints, Unlocked(level) }).ToArray());
		// The win adds 3 stars (two balls left plus one) before the gate is checked.
		Assert.Equal(lockScreen > 0, Has(game.Show(0), "gui texture level_clear_lock/" + lockScreen + " "));
		Assert.Equal(lockScreen == 0, Has(game.Show(0), "gui button pause"));
		// A locked gate leaves the open-level count at the gate level.
		Assert.Equal((lockScreen > 0 ? level : level + 1).ToString(), game.Prefs[GameMenu.save_name_maxStagenum]);
	}
}
