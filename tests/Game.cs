using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>The built player, started in a fresh folder and fed typed commands, as its users do.</summary>
sealed class Game : IDisposable
{
	readonly Process process;
	readonly StringBuilder log = new StringBuilder ();
	public readonly string Folder;

	public Game (string folder = null)
	{
		Folder = folder ?? Directory.CreateTempSubdirectory ("archery").FullName;
		process = Process.Start (new ProcessStartInfo ("dotnet", Path.Combine (AppContext.BaseDirectory, "Player.dll")) {
			WorkingDirectory = Folder, RedirectStandardInput = true, RedirectStandardOutput = true
		});
	}

	public void Do (params string[] commands)
	{
		foreach (string command in commands)
			process.StandardInput.WriteLine (command);
	}

	/// <summary>The lines of `show`: the header first, then an object a line.</summary>
	public List<string> Show ()
	{
		Do ("show");
		var lines = new List<string> ();
		for (string line; !string.IsNullOrEmpty (line = process.StandardOutput.ReadLine ());) {
			log.AppendLine (line);
			if (lines.Count > 0 || Regex.IsMatch (line, "^scene \\S+ time"))
				lines.Add (line);
		}
		return lines;
	}

	/// <summary>All that was printed so far.</summary>
	public string Log { get { return log.ToString (); } }

	/// <summary>All that was printed, to the end of the run.</summary>
	public string Finish ()
	{
		process.StandardInput.Close ();
		log.Append (process.StandardOutput.ReadToEnd ());
		process.WaitForExit ();
		return log.ToString ();
	}

	public void Dispose ()
	{
		if (!process.HasExited)
			process.Kill ();
	}

	public static string Line (List<string> shown, string name) { return shown.FirstOrDefault (l => l.StartsWith (name + " (")); }
	public static int[] At (string line)
	{
		Match m = Regex.Match (line, "\\((\\d+), (\\d+)\\)");
		return new[] { int.Parse (m.Groups [1].Value), int.Parse (m.Groups [2].Value) };
	}

	/// <summary>New Game from the menu, and the first touch that the tutorial waits for.</summary>
	public void NewGame () { Do ("down 400 307", "up", "down 400 240", "up"); }

	/// <summary>From a game: the pause menu, Instruction off in Options, back, and New Game.</summary>
	public void TutorialOffAndNewGame () { Do ("down 635 446", "up", "down 400 268", "up", "down 400 192", "up", "down 88 72", "up", "down 400 341", "up"); }

	/// <summary>Waits for a flying bird in reach and shoots where it will be, clear of the
	/// buttons; returns the bird's line.</summary>
	public string ShootBird (string kind = "")
	{
		List<string> shown = null;
		for (int tries = 0; tries < 200; tries++) {
			foreach (string bird in (shown = Show ()).Where (l => Regex.IsMatch (l, "^" + kind + "\\w*\\(Clone\\).*Fall=False")).OrderBy (l => At (l) [0])) {
				int[] p = At (bird);
				double t = Math.Sqrt (Math.Pow (p [0] - 88, 2) + Math.Pow (p [1] - 192, 2)) / 960;
				int x = (int)(p [0] - 110 * t), y = (int)(p [1] + 118 * t * t);
				if (p [0] > 150 && p [0] < 720 && !(x > 580 && (y > 410 || y < 70))) {
					Do ("down " + x + " " + y, "up", "wait 30");
					return bird;
				}
			}
			Do ("wait 5");
		}
		throw new TimeoutException ("no bird came in reach:\n" + string.Join ("\n", shown));
	}
}
