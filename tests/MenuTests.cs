/*
 * Drives the player through its menus, one fresh process per Play, and reads each screen back from
 * the lines a show prints. Most tests chain taps and waits into one script and index the shows in
 * the order they appear, so adding or removing a show shifts every index after it. Prefs given to
 * Play seed progress, NoHints skips the first-run hints, and Again restarts on the prefs the last
 * run saved.
 */
using System.Linq;
using Xunit;
using static Game;

/// <summary>Start, menus, level select, pause, quit and saved progress, through the player.</summary>
public class MenuTests
{
	[Fact]
	public void StartShowsTheMainMenuRequestsTheBannerAndPlaysTheMenuMusic()
	{
		Game game = Play(Menu + "show\n");
		string[] shown = game.Show(0);
		Assert.True(Has(shown, "gui texture mainInterspace/mainname"));
		foreach (string button in new[] { "screenleft", "screenright", "mainabout", "mainstart", "mainshopping" })
			Assert.True(Has(shown, "gui button " + button + " "), button);
		// The banner request is searched for in the whole output, not in a show block.
		Assert.Contains("showMiniBanner", game.Output);
		Assert.Contains("sound music/gameing", shown);
	}

	[Fact]
	public void TheArrowsStepTheColourSchemeWithWrapAroundAndTheSceneryFollows()
	{
		// From scheme 0, right gives 1 (shown), left twice gives 0 then wraps to 3 (shown), and
		// the right at the end wraps 3 to 0 (shown), hence 1, 3, 0.
		string right = "tap 415 446\nwait 2\nshow\n", left = "tap 60 446\nwait 2\n";
		Game game = Play(Menu + right + left + left + "show\n" + right);
		int[] expected = { 1, 3, 0 };
		for (int n = 0; n < 3; n++)
		{
			string[] shown = game.Show(n);
			int scheme = expected[n];
			for (int i = 0; i < 4; i++)
			{
				// Exactly one of the four screens, and its skybox, is present: the one at the
				// expected index.
				Assert.Equal(i == scheme, Has(shown, "object Screen" + (i + 1) + "_" + (i + 1) + "(Clone)"));
				Assert.Equal(i == scheme, Has(shown, "object Skybox_Screen_" + (i + 1)));
			}
		}
	}

	[Fact]
	public void AboutShowsTheRankingAfterItsPressDelayAndReturns()
	{
		// Five waits after the tap the ranking is not drawn yet; twenty waits later it is.
		Game game = Play(Menu + "tap 80 695\nwait 5\nshow\nwait 20\nshow\ntap 433 770\nwait 30\nshow\n");
		Assert.False(Has(game.Show(0), "gui texture rankd"));
		Assert.True(Has(game.Show(1), "gui texture rankd"));
		Assert.True(Has(game.Show(2), "gui button mainstart"));
	}

	[Fact]
	public void LevelSelectPagesLocksBackKeyAndStartingALevel()
	{
		string page = "show\n" + NextPage;
		Game game = Play(LevelSelect + page + page + page + "show\ntap 170 250\nwait 30\nshow\nkey Escape\nkey Escape\nkey Escape\nwait 2\nshow\n");
		// There are 65 levels over four pages. With no saved progress only level 1 is open, so
		// page 0 shows 19 locks.
		int[] levels = { 20, 20, 20, 5 };
		for (int n = 0; n < 4; n++)
		{
			string[] shown = game.Show(n);
			Assert.Equal(levels[n], Count(shown, "gui button level_bullet"));
			Assert.Equal(n == 0 ? 19 : levels[n], Count(shown, "gui button lock"));
			Assert.Equal(3, Count(shown, "gui texture selectStage_small"));
			// The big page marker moves 30 pixels right per page: 184, 214, 244, 274.
			Assert.True(Has(shown, "gui texture selectStage_big (" + (184 + 30 * n) + ", 742"));
		}
		// A tap on a locked level does nothing; the back key, held for three frames, returns to the
		// main menu and no further.
		Assert.True(Has(game.Show(4), "gui button level_bullet"));
		Assert.True(Has(game.Show(5), "gui button mainstart"));
		Assert.False(Has(game.Show(5), "gui texture quit/4"));

		// On a fresh start of level 1, its single pin and the served ball sit at fixed places,
		// with three balls to throw.
		game = Play(Level1 + "show\n", NoHints);
		string[] level = game.Show(0);
		Assert.Equal(new[] { -1.8f, 0, 0.9f }, At(level, "bottle(Clone)"));
		Assert.Equal(new[] { 0f, -4, 4 }, At(level, "greyball(Clone)"));
		Assert.Equal(3, Count(level, "gui button qiu1"));
		Assert.Contains("sound music/opengame", level);
	}

	[Fact]
	public void ALayoutWithFullWidthCommasPlacesItsPinsOnTheGrid()
	{
		// Level 5: B(Y3，X4)/B(Y4,X3)/B(Y4,X4)/B(Y5，X2)/B(Y5，X3)/B(Y5,X4); a cell is (n - 4) * 0.9.
		Game game = Play(LevelSelect + "tap 410 250\nwait 5\nshow\n", GameMenu.save_name_maxStagenum + "=4");
		// The position text between " at " and " tap" is sorted on both sides, so the order in
		// which the player lists its pins does not matter.
		string[] pins = game.Show(0).Where(l => l.StartsWith("object bottle")).Select(l => l.Split(" at ")[1].Split(" tap")[0]).OrderBy(p => p, System.StringComparer.Ordinal).ToArray();
		Assert.Equal(new[] { "(-0.9, 0, 0)", "(-0.9, 0, 0.9)", "(-1.8, 0, 0.9)", "(0, 0, -0.9)", "(0, 0, 0)", "(0, 0, 0.9)" }.OrderBy(p => p, System.StringComparer.Ordinal), pins);
	}

	[Fact]
	public void TheFirstRunHintsGiveWayToTapsAndTheCountIsSaved()
	{
		// NoHints is not given here, so the hints appear and each tap advances them; the second
		// run on the same prefs starts without them.
		Game game = Play(Level1 + "show\ntap 100 300\nwait 2\nshow\ntap 100 300\nwait 2\nshow\n");
		Assert.True(Has(game.Show(0), "gui texture shopping/word1"));
		Assert.True(Has(game.Show(1), "gui texture shopping/word2"));
		Assert.False(Has(game.Show(2), "gui texture shopping/word"));
		game.Again(Level1 + "show\n");
		Assert.False(Has(game.Show(0), "gui texture shopping/word"));
		Assert.True(Has(game.Show(0), "gui button pause"));
	}

	[Fact]
	public void PauseStopsTimeAndItsButtonsResumeOrLeaveTheLevel()
	{
		// Escape pauses ten waits after a throw. The ball's z must stay the same over the next
		// twenty waits, then grow after the resume tap.
		Game game = Play(Level1 + Miss + "wait 10\nkey Escape\nshow\nwait 20\nshow\ntap 253 326\nwait 10\nshow\n"
			+ Judged + "tap 438 44\nwait 2\nshow\ntap 255 419\nwait 3\nshow\n", NoHints);
		string[] paused = game.Show(0);
		Assert.True(Has(paused, "gui texture changepause/x"));
		foreach (string button in new[] { "returngame", "levelselect", "mainmenu" })
			Assert.True(Has(paused, "gui button " + button + " "), button);
		float z = At(paused, "greyball")[2];
		Assert.Equal(z, At(game.Show(1), "greyball")[2]);
		Assert.True(At(game.Show(2), "greyball")[2] > z);
		// The tap at 438 44 brings up the same pause overlay once the throw is judged, and its
		// next button leads to level select with the board removed.
		Assert.True(Has(game.Show(3), "gui texture changepause/x"));
		string[] select = game.Show(4);
		Assert.True(Has(select, "gui button level_bullet"));
		Assert.False(Has(select, "object greyball") || Has(select, "object bottle"));

		game = Play(Level1 + "tap 438 44\nwait 2\ntap 257 514\nwait 3\nshow\n", NoHints);
		Assert.True(Has(game.Show(0), "gui button mainstart"));
		Assert.False(Has(game.Show(0), "object greyball") || Has(game.Show(0), "object bottle"));
	}

	[Fact]
	public void TheBackKeyOnTheMainMenuAsksBeforeQuittingAndQuitSaves()
	{
		// The two taps dismiss the hints, so quitting must save first=2. The last show never runs
		// because the quit tap ends the process, which is why the output ends at the quit line.
		Game game = Play(Level1 + "tap 100 300\nwait 2\ntap 100 300\nwait 2\ntap 438 44\nwait 2\ntap 257 514\nwait 3\n"
			+ "key Escape\nshow\ntap 308 450\nwait 2\nshow\nkey Escape\ntap 188 450\nshow\n");
		string[] dialog = game.Show(0);
		Assert.True(Has(dialog, "gui texture quit/4"));
		Assert.True(Has(dialog, "gui button quit ") && Has(dialog, "gui button continue "));
		// The tap at 308 450 closes the dialog without quitting.
		Assert.False(Has(game.Show(1), "gui texture quit/4"));
		Assert.EndsWith("> tap 188 450\nquit\n", game.Output);
		Assert.Equal("2", game.Prefs[GameMenu.save_name_first]);
	}

	[Fact]
	public void ANewStartRestoresTheSavedProgress()
	{
		// Stars(2, 5) gives level 0 three stars and level 1 two. With maxStagenum 2, levels 1 to 3
		// are open, so 20 - 3 = 17 locks remain, and the star total 5 is drawn at (330, 26).
		Game game = Play(LevelSelect + "show\ntap 170 250\nwait 5\nshow\ntap 438 44\nwait 2\ntap 257 514\nwait 3\ntap 406 697\nwait 30\nshow\n",
			Stars(2, 5).Concat(new[] { GameMenu.save_name_maxStagenum + "=2", GameMenu.save_name_landNum + "=5", GameMenu.save_name_saoba + "=4", GameMenu.save_name_mCoin + "=120", NoHints }).ToArray());
		string[] select = game.Show(0);
		Assert.Equal(5, Count(select, "gui button starsmailyellow"));
		Assert.True(Has(select, "gui texture math/5 (330, 26"));
		Assert.Equal(17, Count(select, "gui button lock"));
		string[] level = game.Show(1);
		Assert.Equal(new[] { 0f, 0, -0.9f }, At(level, "bottle(Clone)"));
		Assert.True(Has(level, "gui texture gametool/5 (450, 148"));
		Assert.True(Has(level, "gui texture gametool/4 (450, 223"));
		Assert.False(Has(level, "gui texture shopping/word"));
		string[] shop = game.Show(2);
		// The saved 120 coins are drawn one digit per texture, 18 pixels apart.
		Assert.True(Has(shop, "gui texture math/1 (191, 737") && Has(shop, "gui texture math/2 (209, 737") && Has(shop, "gui texture math/0 (227, 737"));
	}
}
