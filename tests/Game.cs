using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// One run of the player as a fresh process (the game keeps its state in static fields), fed a
/// command script, with a prefs file of its own.
/// </summary>
public class Game
{
	// Places on the 480x800 screen, origin top left, as show prints them.
	public const string Menu = "wait 2\n";
	public const string LevelSelect = Menu + "tap 249 669\nwait 30\n";
	public const string Level1 = LevelSelect + "tap 90 250\nwait 5\n";
	public const string NextPage = "swipe 400 400 100 400\nwait 40\n";
	/// <summary>Drags the served ball a little left, onto level 1's pin, and lets go.</summary>
	public const string Strike = "swipe 240 667 200 667\n";
	public const string Miss = "swipe 240 667 280 667\n";
	public const string Straight = "swipe 240 667 241 667\n";
	/// <summary>From a throw to the end of the judging wait (3 s) and a little more.</summary>
	public const string Judged = "wait 260\n";
	public const string Mine = "tap 437 140\nwait 3\n";
	public const string Broom = "tap 439 213\nwait 2\n";
	public static readonly string NoHints = GameMenu.save_name_first + "=2";

	public string Output;
	public string PrefsFile;

	/// <summary>Prefs are "key=value" ints, as the game saves them.</summary>
	public static Game Play(string script, params string[] prefs)
	{
		Game game = new Game { PrefsFile = Path.GetTempFileName() };
		File.WriteAllLines(game.PrefsFile, prefs.Select(p => "int\t" + p.Replace("=", "\t")));
		return game.Again(script);
	}

	/// <summary>A new start of the player on the prefs that the last run left.</summary>
	public Game Again(string script)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "player.dll") + "\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false,
		};
		start.Environment["PLAYERPREFS"] = PrefsFile;
		using (Process p = Process.Start(start))
		{
			p.StandardInput.Write(script);
			p.StandardInput.Close();
			Output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
		}
		return this;
	}

	/// <summary>The lines that the n-th show printed (negative: from the last).</summary>
	public string[] Show(int n)
	{
		string[] blocks = Output.Split("> show\n").Skip(1).Select(b => b.Split("\n> ")[0]).ToArray();
		return blocks[n < 0 ? blocks.Length + n : n].Split('\n');
	}

	public Dictionary<string, string> Prefs
	{
		get { return File.ReadAllLines(PrefsFile).Select(l => l.Split('\t')).ToDictionary(f => f[1], f => f[2]); }
	}

	public static int Count(string[] shown, string start) { return shown.Count(l => l.StartsWith(start)); }
	public static bool Has(string[] shown, string start) { return Count(shown, start) > 0; }

	/// <summary>The position of the first object whose name starts so.</summary>
	public static float[] At(string[] shown, string name)
	{
		string line = shown.First(l => l.StartsWith("object " + name));
		return Regex.Match(line, @" at \(([^)]*)\)").Groups[1].Value.Split(", ").Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
	}

	/// <summary>Prefs that give levels 0 to n-1 stars adding up to total (3 at the most each).</summary>
	public static string[] Stars(int n, int total)
	{
		List<string> prefs = new List<string> { GameMenu.save_name_haveRecordNum + "=" + n };
		for (int i = 0; i < n; i++)
		{
			int s = Math.Min(3, total);
			total -= s;
			prefs.Add(GameMenu.save_name_starNumPerStage + i + "=" + s);
		}
		return prefs.ToArray();
	}
}
