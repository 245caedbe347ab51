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

	public static void Play(params string[] commands)
	{
		foreach (string c in commands) Commands.Run(c);
	}

	public static bool Logged(string text) { return Host.log.Any(l => l.Contains(text)); }

	public static GameObject Get(string name) { return Host.Lookup(name); }

	public static string Scene { get { return Application.loadedLevelName; } }
}
