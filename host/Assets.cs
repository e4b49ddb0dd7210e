// The assets the game loads from Resources: prefabs built in code, registered under the paths the code uses.
using UnityEngine;

public static class Assets
{
	public static void Register()
	{
	}
}
