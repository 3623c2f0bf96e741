// The start: does the host's part that Unity plays on the phone. It builds the scenes in code,
// opens Menu and runs frames fed by typed commands, one a line, until the input ends or the game
// quits: down X Y, move X Y, up, wait N, show (its list ends with an empty line).
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	static void Main ()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register ();
		Application.LoadLevel ("Menu");
		Engine.Frame ();
		string line;
		while (!Engine.Quit && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0 && !Run (words))
				Console.WriteLine ("unknown command: " + line.Trim () + " (down X Y, move X Y, up, wait N, show)");
		}
	}

	static bool Run (string[] words)
	{
		float x = 0, y = 0;
		int frames;
		bool point = words.Length == 3 && float.TryParse (words [1], out x) && float.TryParse (words [2], out y);
		switch (words [0]) {
		case "down":
			if (!point)
				return false;
			Input.Press (x, y);
			break;
		case "move":
			if (!point)
				return false;
			Input.Move (x, y);
			break;
		case "up":
			Input.Release ();
			break;
		case "wait":
			if (words.Length != 2 || !int.TryParse (words [1], out frames) || frames < 0)
				return false;
			for (int i = 0; i < frames && !Engine.Quit; i++)
				Engine.Frame ();
			return true;
		case "show":
			foreach (string shown in Engine.Show ())
				Console.WriteLine (shown);
			Console.WriteLine ();
			return true;
		default:
			return false;
		}
		Engine.Frame ();
		return true;
	}
}
