using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a new run of the game through the example's scenes and plays typed commands.</summary>
static class Game
{
	public static void Start(params string[] commands)
	{
		Host.Reset();
		Host.echo = false;
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Scenes.Register();
		Host.LoadFirstScene();
		Play(commands);
	}

	/// <summary>A new run that goes from the splash straight to a level, as a LoadLevel of the game does.</summary>
	public static void StartAt(int level, int flavor)
	{
		Start();
		GameManager.Instance.selectedFlavor = flavor;
		Application.LoadLevel(level);
		Host.Frame();
	}

	public static void Play(params string[] commands)
	{
		foreach (string c in commands) Commands.Run(c);
	}

	public static bool Logged(string text) { return Host.log.Any(l => l.Contains(text)); }

	public static GameObject Get(string name) { return Host.Lookup(name); }

	public static string Scene { get { return Application.loadedLevelName; } }
}
