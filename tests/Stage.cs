using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh engine with its own data folder, then builds its objects and runs the host's frame loop.
public abstract class Stage
{
	protected readonly string dataPath;

	protected Stage()
	{
		dataPath = Path.Combine(Path.GetTempPath(), "naval-tests", GetType().Name);
		if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
		// As in a new process, the game's one store holds no player data or settings yet.
		GameData.playerData = null;
		GameData.playerDataMultiplayer = null;
		GameData.gameplaySettings = null;
		GameData.graphicsSettings = null;
		// and the vessels' staggered AI ticks start from the first (the story's command file is timed to the frame).
		typeof(NavalVesselControl).GetField("vesselIndexCounter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0);
		EngineHost.Boot(dataPath, RuntimePlatform.WindowsPlayer);
	}

	protected static T Make<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }
}

// A test that plays the program as a player does, through the host's commands, keeping what it prints to check that no error was printed.
public abstract class PlayerStage : Stage, IDisposable
{
	protected readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected PlayerStage() { Console.SetOut(log); }

	public virtual void Dispose() { Console.SetOut(console); }

	protected static void Run(params string[] lines) { foreach (string line in lines) Player.Run(line); }

	protected void NoErrors()
	{
		Assert.DoesNotContain("Exception", log.ToString());
		Assert.DoesNotContain("Error:", log.ToString());
	}
}
