using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class PlayerDataHolder : MonoBehaviour
{
	public static PlayerDataHolder holder;
	// The one player data store (GameData.playerData) that the menu saves and the loading scene and gameplay read.
	public PlayerData playerData { get => GameData.playerData; set => GameData.playerData = value; }
	/// <summary>
	/// Same store as playerData, reachable without an instance.
	/// </summary>
	public static PlayerData LocalPlayerData { get => GameData.playerData; set => GameData.playerData = value; }

	public void LoadPlayerData ()
	{
		// Set before the file check, so holder is assigned even when no save exists.
		holder = this;
		// With no saved file, playerData keeps whatever GameData already holds.
		if (File.Exists (Application.persistentDataPath + "/PlayerDataInfo.dat")) {
			BinaryFormatter bf = new BinaryFormatter ();
			FileStream file = File.Open (Application.persistentDataPath + "/PlayerDataInfo.dat", FileMode.Open);
			playerData = (PlayerData)bf.Deserialize (file);
			file.Close ();
		}
	}
}
