/*
 * Each test starts the built player in its own temporary folder through Game, drives it with typed
 * pointer and wait commands at fixed screen points, and checks the lines of show or the printed
 * log. Show returns the header and one line per object, but every line it reads, including scene
 * changes, sounds and ad messages, also goes into the log. Finish closes input and collects the
 * rest, so assertions on the whole run come after it. Loops with a try limit wait for random
 * events such as birds or potions, and the test fails when the limit runs out.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>One test a job, through the built player.</summary>
public class JobTests
{
	/// <summary>
	/// Reads N from the TxtScore line's "Score: N"; it throws, failing the test, when that line is
	/// missing or holds no number.
	/// </summary>
	static int Score (List<string> shown) { return int.Parse (Regex.Match (Game.Line (shown, "TxtScore"), "Score: (\\d+)").Groups [1].Value); }

	/// <summary>Lets the birds escape until the game is over.</summary>
	static void Lose (Game game) { game.Do ("wait 2000"); }

	[Fact]
	public void StartOpensMenu ()
	{
		using (var game = new Game ()) {
			var shown = game.Show ();
			Assert.StartsWith ("scene Menu time", shown [0]);
			foreach (string button in new[] { "ButtonNewGame", "ButtonOptions", "ButtonHowToPlay", "ButtonStore", "ButtonQuit" })
				Assert.NotNull (Game.Line (shown, button));
			string log = game.Finish ();
			// The startup output is read into the log before the lines of show, so the menu scene
			// and its first ad load come first.
			Assert.StartsWith ("scene Menu\nad: interstitial YOUR_ADMOB_AD_UNIT_ID loaded", log);
		}
	}

	[Fact]
	public void NavigateBetweenScenes ()
	{
		using (var game = new Game ()) {
			game.Do ("move 400 240");
			Assert.Contains ("sprite button_options_hover", Game.Line (game.Show (), "ButtonOptions"));
			// The final down has no matching up, so the next show sees the New Game button while
			// it is held, and its line must carry half alpha.
			game.Do ("down 400 240", "up", "down 88 72", "up", "down 400 106", "up", "down 88 72", "up", "down 400 173", "up", "down 88 72", "up", "down 400 307");
			Assert.Contains ("color (1, 1, 1, 0.5)", Game.Line (game.Show (), "ButtonNewGame"));
			game.Do ("up", "down 635 446", "up", "down 400 72", "up", "wait 10");
			string log = game.Finish ();
			// These scene lines must appear in exactly this order, with the ad load printed on
			// that return to Menu.
			Assert.Contains ("scene Options\nscene Menu\nad: interstitial YOUR_ADMOB_AD_UNIT_ID loaded\nscene Store\nscene Menu", log);
			Assert.Contains ("scene HowToPlay\nscene Menu\n", log);
			Assert.Contains ("scene Main\nscene MenuWithContinues\n", log);
			// The quit line must be the last one printed in the run.
			Assert.EndsWith ("quit\n", log);
		}
	}

	[Fact]
	public void ShootFiresTowardTheTouch ()
	{
		using (var game = new Game ()) {
			game.Do ("down 400 307", "up", "down 600 400", "up", "down 600 400", "up");
			var shown = game.Show ();
			Assert.Contains ("text \"Hits: 0/1\"", Game.Line (shown, "TxtAccuracy"));
			int[] arrow = Game.At (Game.Line (shown, "Arrow(Clone)"));
			game.Do ("wait 5");
			int[] later = Game.At (Game.Line (game.Show (), "Arrow(Clone)"));
			// Both coordinates of the arrow must grow across five waits, matching a flight toward
			// the touch at (600, 400).
			Assert.True (later [0] > arrow [0] && later [1] > arrow [1]);
			game.Do ("wait 100", "down 616 38", "up", "wait 6", "down 88 470", "up", "wait 5");
			shown = game.Show ();
			Assert.Contains ("text \"Hits: 0/2\"", Game.Line (shown, "TxtAccuracy"));
			// The second shot's arrow must already be past x 110 five waits after its touch.
			Assert.True (Game.At (Game.Line (shown, "Arrow(Clone)")) [0] > 110);
			game.Do ("wait 100");
			// The four touches, four waits apart, raise the count only from 0/2 to 0/5, and three
			// arrows stay listed, so the test requires one of the four touches not to fire.
			for (int i = 0; i < 4; i++)
				game.Do ("down 700 192", "up", "wait 4");
			shown = game.Show ();
			Assert.Equal (3, shown.Count (l => l.StartsWith ("Arrow(Clone)")));
			Assert.Contains ("text \"Hits: 0/5\"", Game.Line (shown, "TxtAccuracy"));
			game.Do ("wait 150");
			// After 150 more waits every arrow must be gone from the scene.
			Assert.Null (Game.Line (game.Show (), "Arrow(Clone)"));
		}
	}

	[Fact]
	public void BirdsFlyInFromTheRight ()
	{
		using (var game = new Game ()) {
			game.NewGame ();
			game.Do ("wait 80");
			// First throws if no clone is listed yet, so a bird must have appeared within the 80
			// waits.
			int[] bird = Game.At (game.Show ().First (l => l.Contains ("(Clone)")));
			Assert.True (bird [0] > 700);
			game.Do ("wait 20");
			Assert.True (Game.At (game.Show ().First (l => l.Contains ("(Clone)"))) [0] < bird [0]);
			bool sparrow = false;
			for (int i = 0; i < 20; i++) {
				game.Do ("wait 25");
				var shown = game.Show ();
				// No sample may hold more than five clones at once.
				Assert.True (shown.Count (l => l.Contains ("(Clone)")) <= 5);
				// This becomes true once any sample holds both a Potions line and a sparrow clone,
				// so at least one such moment is needed in the 20 samples.
				sparrow |= Game.Line (shown, "Potions") != null && Game.Line (shown, "sparrow(Clone)") != null;
			}
			Assert.True (sparrow);
		}
	}

	[Fact]
	public void HitScoresAndSounds ()
	{
		using (var game = new Game ()) {
			game.NewGame ();
			// The touch that NewGame sends for the tutorial already fired one arrow, so with the
			// bird shot there are two shots, hence 1/2 below.
			string bird = game.ShootBird ();
			game.Do ("wait 10");
			var shown = game.Show ();
			int points = Score (shown);
			Assert.True (points >= 10);
			// The floating score text must read +10, +20 or +30.
			Assert.Contains (shown, l => Regex.IsMatch (l, "^ScoreAdd\\(Clone\\).* text \"\\+[123]0\""));
			Assert.Contains ("text \"Hits: 1/2\"", Game.Line (shown, "TxtAccuracy"));
			// The bird's name is its line up to the first space, which Line then finds followed by
			// its coordinates; that bird must now be falling.
			Assert.Contains ("Fall=True", Game.Line (shown, bird.Substring (0, bird.IndexOf (' '))));
			string log = game.Finish ();
			Assert.Contains ("sound coin", log);
			Assert.Contains ("sound bird_dying", log);
		}
	}

	[Fact]
	public void FiveHitsInARowAddTheComboBonus ()
	{
		using (var game = new Game ()) {
			game.NewGame ();
			// The tutorial off from the pause menu (the first play turns it on again), so that the next
			// run has no first touch that misses and breaks the combo.
			game.TutorialOffAndNewGame ();
			game.Do ("wait 100");
			// Each ShootBird runs Show, which adds to Game.Log, so the combo object's line can be
			// found in the log even after it has left the scene.
			for (int i = 0; i < 40 && !game.Log.Contains ("FiveHitCombo(Clone)"); i++)
				game.ShootBird ();
			Assert.Contains ("text \"5 Hit Combo +50\"", Game.Line (game.Log.Split ('\n').ToList (), "FiveHitCombo(Clone)"));
			game.Do ("wait 100");
			// Worked number: five hits of at least 10 points each, plus the 50 bonus, give at
			// least 100.
			Assert.True (Score (game.Show ()) >= 5 * 10 + 50);
			Lose (game);
			game.Do ("down 88 288", "up", "wait 50");
			// A new run counts its combo from zero, so its first combo is the five-hit one.
			int again = game.Log.Length;
			// The loop stops on any HitCombo clone, not just FiveHitCombo, so the assertion below
			// fails if a different combo came first.
			for (int i = 0; i < 40 && !game.Log.Substring (again).Contains ("HitCombo(Clone)"); i++)
				game.ShootBird ();
			Assert.Contains ("FiveHitCombo(Clone)", game.Log.Substring (again));
		}
	}

	[Fact]
	public void EscapedBirdsCostLives ()
	{
		using (var game = new Game ()) {
			game.NewGame ();
			List<string> shown = null;
			// Samples every 10 waits, up to 200 times, until the Heart3 line contains 0.4; at that
			// same sample Heart2 must not, so only Heart3 has changed.
			for (int i = 0; i < 200 && (shown == null || !shown.Any (l => l.StartsWith ("Heart3") && l.Contains ("0.4"))); i++) {
				game.Do ("wait 10");
				shown = game.Show ();
			}
			// The red cover's Animator must hold the Warning trigger, which the stub's State
			// lists.
			Assert.Contains ("trigger Warning", Game.Line (shown, "RedCoverScreen"));
			Assert.DoesNotContain ("0.4", Game.Line (shown, "Heart2"));
			Lose (game);
			string log = game.Finish ();
			// Over the whole run, through game over, exactly three vibrate lines must be printed.
			Assert.Equal (3, Regex.Matches (log, "vibrate").Count);
			Assert.Contains ("scene GameOver", log);
		}
	}

	[Fact]
	public void GameOverShowsTableCommentAndAccuracy ()
	{
		using (var game = new Game ()) {
			game.NewGame ();
			game.ShootBird ();
			// Polls the header until the GameOver scene appears, up to 400 times with five waits
			// between.
			for (int i = 0; i < 400 && !game.Show () [0].StartsWith ("scene GameOver"); i++)
				game.Do ("wait 5");
			game.Do ("wait 15");
			// Fifteen waits into GameOver the Panel is not yet in the scene; after 100 more it
			// must sit at (400, 216).
			Assert.Null (Game.Line (game.Show (), "Panel"));
			game.Do ("wait 100");
			var shown = game.Show ();
			int points = Score (shown);
			Assert.True (points >= 10);
			// The fresh folder holds no earlier scores, so the table is this score over four
			// zeros, with the newlines escaped as show prints them.
			Assert.Contains ("text \"" + points + "\\n0\\n0\\n0\\n0\\n\"", Game.Line (shown, "TopScores"));
			// The one bird shot must leave the score in the lowest comment's range.
			Assert.Contains ("text \"Pretty birds hurt you?\"", Game.Line (shown, "Comment"));
			// One hit out of two shots, counting the tutorial touch, gives 50%.
			Assert.Contains ("text \"Accuracy: 50%\"", Game.Line (shown, "Stat"));
			Assert.Equal (new[] { 400, 216 }, Game.At (Game.Line (shown, "Panel")));
			Assert.Contains ("sound gameover_music", game.Finish ());
			Assert.Contains ("TopScore0=" + points, File.ReadAllText (Path.Combine (game.Folder, "PlayerPrefs.txt")));
		}
	}

	[Fact]
	public void PotionGrantsThePowerOfItsColour ()
	{
		// The rain and bomb potions' colours, the power each names, and what a use of it does next.
		var powers = new Dictionary<string, string[]> {
			{ "0, 0, 1", new[] { "SP_RainArrow", "wait 100" } },
			{ "1, 0, 0", new[] { "SP_BoomArrow", "down 500 240", "up" } }
		};
		using (var game = new Game ()) {
			game.NewGame ();
			string colour = null;
			for (int i = 0; i < 40 && colour == null; i++) {
				game.ShootBird ();
				// Takes the first Potions line whose colour is one of the two keys; potions of
				// other colours are ignored and the shooting goes on.
				colour = game.Show ().Select (l => Regex.Match (l, "^Potions .* color \\((\\d, \\d, \\d), 0\\.")).Where (m => m.Success)
					.Select (m => m.Groups [1].Value).FirstOrDefault (powers.ContainsKey);
			}
			// If 40 birds brought no such potion, colour is still null and this lookup throws,
			// failing the test.
			string[] power = powers [colour];
			string button = Game.Line (game.Show (), power [0]);
			// The power's button line must carry no color entry once the power is offered.
			Assert.DoesNotContain ("color", button);
			// Taps the button at the coordinates in its own line, then runs the power's follow-up
			// commands.
			game.Do ("down " + Game.At (button) [0] + " " + Game.At (button) [1], "up");
			game.Do (power.Skip (1).ToArray ());
			var arrows = game.Show ().Where (l => l.StartsWith ("Arrow(Clone)")).ToList ();
			// Rain shows as more than three arrows and bomb as a red arrow; when neither holds,
			// the failure message lists the arrows.
			Assert.True (arrows.Count > 3 || arrows.Any (l => l.Contains ("color (1, 0, 0, 1)")), string.Join ("\n", arrows));
		}
	}

	[Fact]
	public void TutorialWaitsForTheFirstTouchUntilTurnedOff ()
	{
		using (var game = new Game ()) {
			game.Do ("down 400 307", "up");
			var shown = game.Show ();
			// A header with timeScale 0 means the game stays frozen until the first touch.
			Assert.Contains ("timeScale 0", shown [0]);
			Assert.Contains ("text \"Touch To Shoot\"", Game.Line (shown, "TutorialText"));
			game.Do ("down 400 240", "up");
			shown = game.Show ();
			Assert.Contains ("timeScale 1", shown [0]);
			Assert.NotNull (Game.Line (shown, "Arrow(Clone)"));
			Assert.Null (Game.Line (shown, "TutorialText"));
			game.TutorialOffAndNewGame ();
			shown = game.Show ();
			// With the tutorial off, the new Main run starts at timeScale 1 and shows no tutorial
			// text.
			Assert.Contains ("scene Main", shown [0]);
			Assert.Contains ("timeScale 1", shown [0]);
			Assert.Null (Game.Line (shown, "TutorialText"));
		}
	}

	[Fact]
	public void PauseAndContinueKeepTheStage ()
	{
		using (var game = new Game ()) {
			game.NewGame ();
			game.Do ("wait 100", "down 698 446", "up");
			var parked = game.Show ().Where (l => l.Contains ("(Clone)")).ToList ();
			game.Do ("wait 20");
			// Twenty waits later the clone lines must be identical, so nothing moves while paused.
			Assert.Equal (parked, game.Show ().Where (l => l.Contains ("(Clone)")));
			game.Do ("down 760 446", "up", "wait 5");
			// After the next tap and five waits, the first parked clone's line must have changed.
			Assert.DoesNotContain (parked [0], game.Show ());
			game.Do ("down 698 446", "up");
			parked = game.Show ().Where (l => l.Contains ("(Clone)")).ToList ();
			game.Do ("down 635 446", "up", "down 400 408", "up");
			var shown = game.Show ();
			Assert.Contains ("scene Main", shown [0]);
			// Each parked bird must come back with the same name and the same y, and with x within
			// 10 pixels.
			foreach (string bird in parked)
				Assert.Contains (shown, l => l.StartsWith (bird.Substring (0, bird.IndexOf (' '))) && System.Math.Abs (Game.At (l) [0] - Game.At (bird) [0]) < 10 && Game.At (l) [1] == Game.At (bird) [1]);
			Assert.NotNull (Game.Line (shown, "SP_RainArrow"));
			game.Do ("down 635 446", "up", "down 400 341", "up");
			shown = game.Show ();
			// After the other menu path none of the parked lines may remain, yet the rain power
			// button is still listed.
			Assert.DoesNotContain (shown, l => parked.Contains (l));
			Assert.NotNull (Game.Line (shown, "SP_RainArrow"));
		}
	}

	[Fact]
	public void OptionsPersistAndMusicOffMutes ()
	{
		using (var game = new Game ()) {
			// These taps set the options that the second player below reads back as music and
			// vibration off.
			game.Do ("down 400 240", "up", "down 400 336", "up", "down 400 264", "up", "down 88 72", "up");
			game.NewGame ();
			Lose (game);
			string log = game.Finish ();
			// The stub prints a sound only while AudioListener.volume is above 0, so no sound line
			// means the volume stayed at 0 for the whole run.
			Assert.DoesNotContain ("sound", log);
			Assert.DoesNotContain ("vibrate", log);
			// A second player in the same folder reads the saved PlayerPrefs, so its switches must
			// show the stored options.
			using (var again = new Game (game.Folder)) {
				again.Do ("down 400 240", "up");
				var shown = again.Show ();
				Assert.Contains ("sprite music_off", Game.Line (shown, "SwitchMusic"));
				Assert.Contains ("sprite vibration_off", Game.Line (shown, "SwitchVibration"));
				Assert.Contains ("sprite instruction_on", Game.Line (shown, "SwitchInstruction"));
			}
		}
	}

	[Fact]
	public void ShareOpensUrlsWithTheTopScore ()
	{
		using (var game = new Game ()) {
			game.NewGame ();
			game.ShootBird ();
			Lose (game);
			// Worked example: a score of 10 encodes as My+Top+Score%3A+10, because
			// WebUtility.UrlEncode turns spaces into + and the colon into %3A.
			string caption = "Try+and+beat+me%2C+I+bet+you+can%27t.+haha!+" + System.Net.WebUtility.UrlEncode ("My Top Score: " + Score (game.Show ()));
			// One tap per share button, each expected to print an open URL line.
			game.Do ("down 712 384", "up", "down 712 317", "up", "down 712 250", "up", "down 712 182", "up");
			string log = game.Finish ();
			Assert.Contains ("open URL https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.cybetor.bowgo&t=" + caption, log);
			Assert.Contains ("open URL http://twitter.com/intent/tweet?text=" + caption + "&url=", log);
			Assert.Contains ("open URL https://www.facebook.com/dialog/feed?app_id=145634995501895&display=popup&caption=" + caption + "&link=", log);
			Assert.Contains ("open URL https://plus.google.com/share?url=", log);
		}
	}

	[Fact]
	public void StoreAsksTheMarketWhichAnswersUnpaid ()
	{
		using (var game = new Game ()) {
			game.Do ("down 400 106", "up", "down 256 240", "up", "down 400 240", "up", "down 544 240", "up");
			string log = game.Finish ();
			// Each of the three item taps must print not paid, in this order.
			Assert.Contains ("market: speedshoot_pack not paid\nmarket: rainarrow_pack not paid\nmarket: bombarrow_pack not paid", log);
			// Nothing is saved for an unpaid purchase, so no prefs file may appear in the folder.
			Assert.False (File.Exists (Path.Combine (game.Folder, "PlayerPrefs.txt")));
		}
	}

	[Fact]
	public void InterstitialShowsOnGameOverAndLoadsAgain ()
	{
		using (var game = new Game ()) {
			game.NewGame ();
			Lose (game);
			string log = game.Finish ();
			Assert.StartsWith ("scene Menu\nad: interstitial YOUR_ADMOB_AD_UNIT_ID loaded\nscene Main", log);
			// At game over the loaded interstitial is shown, and then a new one is loaded.
			Assert.Contains ("scene GameOver\nad: interstitial YOUR_ADMOB_AD_UNIT_ID shown\nad: interstitial YOUR_ADMOB_AD_UNIT_ID loaded", log);
		}
	}
}
