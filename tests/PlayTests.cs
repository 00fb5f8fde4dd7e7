/*
 * Plays levels in the player process and checks the board, the tool bar and the sounds through
 * show lines taken at set moments after a throw. Timing rests on wait counts: Judged covers the
 * judging wait, and the shorter waits catch the ball or pins mid-flight, so changing the physics
 * or the wait lengths moves what these shows capture. Levels past 1 are reached by seeding
 * maxStagenum and paging with NextPage.
 */
using System.Linq;
using Xunit;
using static Game;

/// <summary>Playing a level: throws, pins, win and fail, mines, ice, brooms, camera and sounds.</summary>
public class PlayTests
{
	/// <summary>
	/// This is the first slot of the second page, level 21, which is open once maxStagenum is 20.
	/// </summary>
	static readonly string Level21 = LevelSelect + NextPage + "tap 90 250\nwait 5\n";

	[Fact]
	public void AFingerOnTheBallThrowsItOnlyWhenItLiftsAboveTheBottom()
	{
		// The first swipe ends below where it began and leaves the ball at z 4 with all three
		// balls. Miss, which ends at its starting height, throws the ball and spends one.
		Game game = Play(Level1 + "swipe 240 667 200 700\nwait 20\nshow\n" + Miss + "wait 10\nshow\n", NoHints);
		Assert.Equal(4, At(game.Show(0), "greyball")[2]);
		string[] thrown = game.Show(1);
		Assert.True(At(thrown, "greyball")[2] > 4);
		Assert.Equal(2, Count(thrown, "gui button qiu1"));
		Assert.Contains("sound music/scroll", thrown);
	}

	[Fact]
	public void AStrikeKnocksThePinDownAndWinsTheLevel()
	{
		Game game = Play(Level1 + Strike + "wait 95\nshow\nwait 130\nshow\nwait 40\nshow\ntap 164 481\nwait 30\nshow\nquit\n", NoHints);
		float[] pin = At(game.Show(0), "bottle");
		// Casts truncate toward zero. The pin starts at (-1.8, 0, 0.9), which reads as -1, 0, 0,
		// so every axis must have moved off its starting whole number.
		Assert.True((int)pin[0] != -1 && (int)pin[1] != 0 && (int)pin[2] != 0);
		Assert.False(Has(game.Show(1), "object bottle"));
		string[] win = game.Show(2);
		Assert.True(Has(win, "gui button smile"));
		// The count runs one above the stars won; all three are won here with two balls left.
		Assert.Equal(3, Count(win, "gui button yellowstar (") - 1);
		// One pin with two balls left: (1 + 30) * 100, drawn as the score and as the total.
		foreach (string at in new[] { "222, 383", "262, 419" })
			Assert.True(Has(win, "gui texture math/3 (" + at));
		Assert.True(Has(win, "gui button score") && Has(win, "gui button addscore"));
		Assert.True(Has(win, "gui texture math/3 (178, 518"));
		Assert.Contains("sound music/win", win);
		Assert.DoesNotContain("sound music/opengame", win);
		// A replay while the jingle plays ends it and starts the level music again.
		Assert.Equal(new[] { "sound music/opengame" }, game.Show(3).Where(l => l.StartsWith("sound")));
		// Winning level 1 opens level 2 and saves level 1's three stars.
		Assert.Equal("1", game.Prefs[GameMenu.save_name_maxStagenum]);
		Assert.Equal("3", game.Prefs[GameMenu.save_name_starNumPerStage + 0]);

		// Level 3: a ball pushed straight up the lane hits the middle pin head on, which flies off
		// along its own x and is down all the same.
		game = Play(LevelSelect + "tap 250 250\nwait 5\nswipe 240 667 240 600\n" + Judged + "show\n", NoHints, GameMenu.save_name_maxStagenum + "=2");
		// Only this pin remains on the board after judging.
		Assert.Equal(new[] { 1.8f, 0, 1.8f }, At(game.Show(0), "bottle"));
		Assert.Equal(1, Count(game.Show(0), "object bottle"));
	}

	[Fact]
	public void ThreeMissesServeTheBallAgainThenFail()
	{
		Game game = Play(Level1 + Miss + Judged + "show\n" + Miss + Judged + Miss + Judged + "show\nquit\n", NoHints);
		string[] again = game.Show(0);
		// After a miss, the ball is served back to its start and one ball is spent.
		Assert.Equal(new[] { 0f, -4, 4 }, At(again, "greyball"));
		Assert.Equal(2, Count(again, "gui button qiu1"));
		string[] fail = game.Show(1);
		foreach (string button in new[] { "fail", "score", "againchallenge", "point", "shopping" })
			Assert.True(Has(fail, "gui button " + button + " "), button);
		// The score reads 0, and no stars are saved for the failed level.
		Assert.True(Has(fail, "gui texture math/0 (188, 532"));
		Assert.Contains("sound music/fail", fail);
		Assert.False(game.Prefs.ContainsKey(GameMenu.save_name_starNumPerStage + 0));
	}

	[Fact]
	public void ALandMineClearsTheBoardAndLaterTurnsIceIntoPins()
	{
		Game game = Play(Level1 + Mine + "show\n" + Strike + "wait 85\nshow\nwait 200\nshow\n", NoHints);
		string[] loaded = game.Show(0);
		// Loading a mine swaps the ball for the mine, and the count beside the tool then reads 7.
		Assert.True(Has(loaded, "object land(Clone)") && !Has(loaded, "object greyball"));
		Assert.True(Has(loaded, "gui texture gametool/7 (450, 148"));
		string[] blast = game.Show(1);
		Assert.True(Has(blast, "object effect(Clone) tag baozha"));
		Assert.Contains("sound music/boon", blast);
		Assert.True(Has(game.Show(2), "gui button smile"));

		// Level 21: the mine goes straight into the ice between four pins.
		game = Play(Level21 + Mine + Straight + "wait 245\nshow\n", NoHints, GameMenu.save_name_maxStagenum + "=20");
		// After the blast the ice is gone and a pin stands at the origin.
		Assert.False(Has(game.Show(0), "object 0 tag ice"));
		Assert.Equal(new[] { 0f, 0, 0 }, At(game.Show(0), "bottle"));

		// With no mines, the tool shows a + and tapping the tool opens the shop.
		game = Play(Level1 + "show\n" + Mine + "show\n", NoHints, GameMenu.save_name_landNum + "=0");
		Assert.True(Has(game.Show(0), "gui button + (456, 150"));
		Assert.True(Has(game.Show(1), "gui texture shopping/main"));
	}

	[Fact]
	public void IceStruckByTheBallBecomesAPinAndIceKeepsALevelFromBeingWon()
	{
		Game game = Play(Level21 + Straight + "wait 200\nshow\nwait 30\nshow\n", NoHints, GameMenu.save_name_maxStagenum + "=20");
		// At 200 waits the struck ice is still there; 30 waits later it has been replaced by a
		// changed pin at the origin.
		Assert.True(Has(game.Show(0), "object 0 tag ice"));
		Assert.False(Has(game.Show(1), "object 0 tag ice"));
		Assert.Equal(new[] { 0f, 0, 0 }, At(game.Show(1), "change_bowling(Clone)"));

		// Level 29 has five ice blocks and no pins.
		game = Play(LevelSelect + NextPage + "tap 330 380\nwait 10\nshow\n", NoHints, GameMenu.save_name_maxStagenum + "=28");
		// With no pins to knock down, the level stays in play and its pause button is still shown.
		Assert.Equal(5, game.Show(0).Count(l => l.Contains(" tag ice ")));
		Assert.True(Has(game.Show(0), "gui button pause"));
	}

	[Fact]
	public void TheBroomClearsIceOrObstaclesAndIsSpentOnlyOnSomething()
	{
		// Level 48: Z(Y4,X3)/B(Y4,X4)/Z(Y4,X6)/I(Y5,X4)/B(Y6,X2)/B(Y6,X6)
		string ice = "tap 355 208\nwait 3\nshow\n", obstacles = "tap 390 208\nwait 3\nshow\n";
		// The shows come in this order: the picker; ice chosen; ice chosen again with none left;
		// obstacles chosen; the broom with none left.
		Game game = Play(LevelSelect + NextPage + NextPage + "tap 250 380\nwait 5\n" + Broom + "show\n" + ice + Broom + ice + Broom + obstacles + Broom + "show\n",
			NoHints, GameMenu.save_name_maxStagenum + "=47", GameMenu.save_name_saoba + "=2");
		Assert.True(Has(game.Show(0), "gui button ice ") && Has(game.Show(0), "gui button obstacle "));
		string[] iced = game.Show(1);
		Assert.False(Has(iced, "object 0 tag ice"));
		// The layout has three pins, so four pins means the ice became one.
		Assert.Equal(4, Count(iced, "object bottle"));
		Assert.True(Has(iced, "gui texture gametool/1 (450, 223"));
		// Choosing ice again finds none, and the broom count stays at 1.
		Assert.True(Has(game.Show(2), "gui texture gametool/1 (450, 223"));
		string[] cleared = game.Show(3);
		Assert.False(Has(cleared, "object hinder"));
		// The last broom is spent on the obstacles, so a + replaces the count and the next broom
		// tap opens the shop.
		Assert.True(Has(cleared, "gui button + (452, 220"));
		Assert.True(Has(game.Show(4), "gui texture shopping/main"));
	}

	[Fact]
	public void TheCameraFollowsTheBallOrTheMineWithinItsLimitsAndShowsThePins()
	{
		Game game = Play(Level1 + Strike + "wait 30\nshow\n", NoHints);
		float[] ball = At(game.Show(0), "greyball"), camera = At(game.Show(0), "Main Camera");
		// The camera sits 4 above and 6 behind the ball.
		Assert.Equal(new[] { ball[0], ball[1] + 4, ball[2] - 6 }, camera);

		game = Play(Level1 + "swipe 240 667 320 667\nwait 40\nshow\nwait 60\nshow\n", NoHints);
		Assert.True(At(game.Show(0), "greyball")[0] > 1.6f);
		// The ball thrown to the right passes x 1.6, but the camera stops there; later it rests at
		// (0, 0, 78).
		Assert.Equal(1.6f, At(game.Show(0), "Main Camera")[0]);
		Assert.Equal(new[] { 0f, 0, 78 }, At(game.Show(1), "Main Camera"));

		game = Play(Level1 + Mine + Strike + "wait 30\nshow\n", NoHints);
		float[] mine = At(game.Show(0), "land");
		// A thrown mine is followed with the same offset.
		Assert.Equal(new[] { mine[0], mine[1] + 4, mine[2] - 6 }, At(game.Show(0), "Main Camera"));

		game = Play(Level1 + "tap 446 287\nwait 2\nshow\ntap 446 287\nwait 2\nshow\n", NoHints);
		// Two taps on the same spot move the camera to (0, 0, 79), then to (0, 0, -2).
		Assert.Equal(new[] { 0f, 0, 79 }, At(game.Show(0), "Main Camera"));
		Assert.Equal(new[] { 0f, 0, -2 }, At(game.Show(1), "Main Camera"));
	}

	[Fact]
	public void HitSoundsFollowThePinsDownBeforeTheHit()
	{
		string hit = Strike + "wait 90\nshow\nwait 180\n", replay = "tap 164 481\nwait 30\n";
		// Each hit adds one show, 90 waits after its strike, so there are four shows in all.
		Game game = Play(Level1 + hit + replay + hit + replay + Miss + Judged + hit + replay + Miss + Judged + Miss + Judged + hit, NoHints);
		// The first pin of the game; then a pin after one down; then, on a second throw, a new pin
		// after two down; then, on the last throw, one after three down.
		string[] expected = { "sayest", "plural", "plural", "plural" };
		for (int n = 0; n < 4; n++)
		{
			string[] shown = game.Show(n);
			Assert.Contains("sound music/" + expected[n], shown);
			// Each show holds exactly one hit sound.
			Assert.Single(shown, l => l == "sound music/sayest" || l == "sound music/plural");
		}
	}

	[Fact]
	public void TheJudgingWaitIsThreeSecondsOrFourWithThreePinsOrMore()
	{
		// Level 1 has one pin. At 225 waits the ball is still past z 78, and 20 waits later it has
		// been served again.
		Game game = Play(Level1 + Miss + "wait 225\nshow\nwait 20\nshow\n", NoHints);
		Assert.True(At(game.Show(0), "greyball")[2] > 78);
		Assert.Equal(4, At(game.Show(1), "greyball")[2]);

		// Level 2 has three pins, and the ball is served again only after 275 plus 20 waits, 50
		// waits later than on level 1.
		game = Play(LevelSelect + "tap 170 250\nwait 5\n" + Miss + "wait 275\nshow\nwait 20\nshow\n", NoHints, GameMenu.save_name_maxStagenum + "=1");
		Assert.True(At(game.Show(0), "greyball")[2] > 78);
		Assert.Equal(4, At(game.Show(1), "greyball")[2]);
	}

	[Fact]
	public void StarsAreTheBallsLeftPlusOneAndOnlyAHigherCountIsKept()
	{
		// Level 0 is saved with one star.
		string[] saved = Stars(1, 1).Concat(new[] { NoHints, GameMenu.save_name_maxStagenum + "=1" }).ToArray();
		Game game = Play(Level1 + Miss + Judged + Strike + Judged + "show\nquit\n", saved);
		// One miss then a strike leaves one ball, which gives two stars; these are saved over the
		// one.
		Assert.Equal(2, Count(game.Show(0), "gui button yellowstar (") - 1);
		Assert.Equal("2", game.Prefs[GameMenu.save_name_starNumPerStage + 0]);
		game.Again(Level1 + Miss + Judged + Miss + Judged + Strike + Judged + "show\nquit\n");
		// Two misses leave no balls, which gives one star, and the saved two stay.
		Assert.Equal(1, Count(game.Show(0), "gui button yellowstar (") - 1);
		Assert.Equal("2", game.Prefs[GameMenu.save_name_starNumPerStage + 0]);
	}
}
