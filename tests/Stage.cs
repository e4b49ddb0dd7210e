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
		EngineHost.Boot(dataPath, RuntimePlatform.WindowsPlayer);
	}

	protected static T Make<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }
}
