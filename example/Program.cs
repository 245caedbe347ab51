// The host's part that the Unity player plays: loads scene 0, then runs the typed commands of standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Commands
{
	/// <summary>Runs one typed command; false when the game is to end.</summary>
	public static bool Run(string line)
	{
		// Empty entries are dropped, so doubled spaces make no empty words, and a blank or
		// all-space line gives no words and is skipped without running a frame.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		switch (words[0])
		{
			// The invariant culture reads "0.5" the same on every machine; a missing or bad
			// argument throws, and Main prints it and goes on to the next line.
			case "wait": Host.Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
			case "tap": Host.Tap(Rest(words, 1)); break;
			case "key": Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1])); break;
			case "send": Host.Send(words[1], Rest(words, 2)); break;
			case "show": Show(Rest(words, 1)); break;
			// A drag presses the named object, moves the pointer to each later word in turn, then
			// releases; each of these steps runs one frame.
			case "drag":
				Host.Press(Host.Lookup(words[1]));
				foreach (string point in words.Skip(2)) Host.MoveTo(Point(point));
				Host.Release();
				break;
			case "quit": return false;
			default: Debug.Log("unknown command: " + line); break;
		}
		// A script can also end the game by setting Host.quit.
		return !Host.quit;
	}

	static string Rest(string[] words, int from) { return string.Join(" ", words.Skip(from)); }

	static Vector3 Point(string text)
	{
		string[] xy = text.Split(',');
		// Exactly one comma means world coordinates, so "1.5,-2" gives (1.5, -2, 0); any other
		// word is taken as an object name and its position is used.
		if (xy.Length == 2) return new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
		return Host.Lookup(text).transform.position;
	}

	static void Show(string name)
	{
		GameObject go = Host.Lookup(name);
		if (go == null) { Debug.Log("show " + name + ": none"); return; }
		Renderer r = go.components.OfType<Renderer>().FirstOrDefault();
		tk2dSprite s = go.components.OfType<tk2dSprite>().FirstOrDefault();
		tk2dButton b = go.components.OfType<tk2dButton>().FirstOrDefault();
		Debug.Log("show " + name + ": position " + go.transform.position + " rotation " + go.transform.eulerAngles + " scale " + go.transform.localScale
			+ " active " + go.activeInHierarchy + " renderer " + (r ? r.enabled.ToString() : "-") + " sprite " + (s ? "'" + s.spriteName + "' " + s.color : "-")
			+ " button " + (b ? b.enabled.ToString() : "-"));
	}
}

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.LoadFirstScene();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				if (!Commands.Run(line)) break;
			}
			catch (Exception e)
			{
				Console.WriteLine("[exception] " + e);
			}
		}
	}
}
