/*
 * Drives the game from text commands. Main registers the scenes, loads scene 0, runs one frame and
 * prints, then reads standard input line by line until input ends or the game asks to quit. Each
 * line is split on spaces, and Run dispatches it to Host, Moga_Input, the ad classes or
 * PlayerPrefs. A command that throws is reported with "!", and the loop goes on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host: registers the game's scenes, loads scene 0 and runs frames. Commands come from
/// standard input, one a line; after each, what the game logged and the Android activity calls
/// it made are printed.
/// </summary>
public static class Program
{
	/// <summary>
	/// callsSeen counts the activity calls already printed, so each one appears only once; logSeen
	/// is handed to Host.TakeLog by reference for the log lines.
	/// </summary>
	static int logSeen, callsSeen;

	public static int Main(string[] args)
	{
		Scenes.RegisterAll();
		Host.LoadScene(0);
		// One frame runs before the first Print, so what scene 0 did at start is shown before any
		// command.
		Host.Step();
		Print();
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			// Blank lines and lines starting with "#" are skipped without an echo, so a command
			// script can hold comments.
			if (line.Length == 0 || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			// A missing word, an unknown name or a number that does not parse throws here; the
			// error is printed and the next line still runs.
			try { Run(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)); }
			catch (Exception e) { Console.WriteLine("! " + e.GetType().Name + ": " + e.Message); }
			Print();
		}
		// Saved on the way out, whether input ended or the game asked to quit.
		PlayerPrefs.Save();
		return 0;
	}

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "tap": Host.Tap(w[1]); break;
			case "drag": Host.Drag(w[1], Number(w[2])); break;
			case "key": Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true)); break;
			case "wait": Host.Wait(Number(w[1])); break;
			case "hold":
				float seconds = Number(w[2]);
				Host.Press(Host.PointOf(w[1]));
				Host.Wait(seconds);
				Camera cam = Camera.main; // the finger is lifted where it went down on the screen
				Host.Release(cam == null ? Input.mousePosition : cam.ScreenToWorldPoint(Input.mousePosition));
				break;
			case "text":
				GameObject shown = GameObject.Find(w[1]);
				if (shown == null) throw new ArgumentException("no active object " + w[1]);
				TextMesh mesh = shown.GetComponent<TextMesh>();
				GUIText gui = shown.GetComponent<GUIText>();
				if (mesh == null && gui == null) throw new ArgumentException(w[1] + " has no TextMesh or GUIText");
				Console.WriteLine("  \"" + (mesh != null ? mesh.text : gui.text).Replace("\n", "\n   ") + "\"");
				break;
			case "pad":
				// "off" and "pro" only change the connection. Any other word is a button,
				// connecting first if needed; it is held for one frame and released on the next,
				// so scripts see both the press and the release.
				if (w[1] == "off") { Moga_Input.HostDisconnect(); Host.Step(); break; }
				if (w[1] == "pro") { Moga_Input.HostConnect(true); Host.Step(); break; }
				if (!Moga_Input.Connected) { Moga_Input.HostConnect(); Host.Step(); }
				if (!Moga_Input.HostPress(w[1])) throw new ArgumentException("unknown pad button " + w[1]);
				Host.Step();
				Moga_Input.HostRelease(w[1]);
				Host.Step();
				break;
			case "send":
				GameObject target = GameObject.Find(w[1]);
				if (target == null) throw new ArgumentException("no active object " + w[1]);
				// Words from the fourth on are joined into one string argument, so "send X M a b"
				// passes "a b".
				if (w.Length > 3) target.SendMessage(w[2], string.Join(" ", w, 3, w.Length - 3));
				else target.SendMessage(w[2]);
				Host.Step();
				break;
			case "ad":
				if (w[1] == "zone") AdColony.HostSetZoneAvailable(w[2], true);
				else if (w[1] == "campaigns") UnityAds.HostSetCampaignsAvailable(true);
				else if (w[1] != "complete" && w[1] != "skip") throw new ArgumentException("ad zone ZONE|campaigns|complete|skip");
				else if (!AdColony.HostFinishVideo(w[1] == "complete") && !UnityAds.HostFinishAd(w[1] == "skip"))
					Console.WriteLine("(no ad is showing)");
				Host.Step();
				break;
			case "background": Host.ApplicationPause(true); Host.Step(); break;
			case "foreground": Host.ApplicationPause(false); Host.Step(); break;
			case "prefs":
				foreach (KeyValuePair<string, object> kv in PlayerPrefs.All())
					Console.WriteLine("  " + kv.Key + " = " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
				break;
			default: throw new ArgumentException("unknown command " + w[0]);
		}
	}

	/// <summary>
	/// Invariant culture, so "1.5" parses the same whatever the machine's locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Print()
	{
		foreach (string l in Host.TakeLog(ref logSeen)) Console.WriteLine("  log: " + l);
		for (; callsSeen < Host.ActivityCalls.Count; callsSeen++) Console.WriteLine("  activity: " + Host.ActivityCalls[callsSeen]);
		Console.WriteLine("  [scene " + Application.loadedLevelName + ", t=" + Time.realtimeSinceStartup.ToString("F2", CultureInfo.InvariantCulture) + "s]");
	}
}
