// The assets the game loads from Resources: prefabs built in code, registered under the paths the code uses.
using System;
using System.IO;
using UnityEngine;

public static class Assets
{
	public static void Register()
	{
		// I2 Localization's language source, which ships with the game's code (src/Resources/I2Languages.csv).
		EngineHost.RegisterResource("I2Languages", new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.csv"))));
	}
}
