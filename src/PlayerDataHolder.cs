using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class PlayerDataHolder : MonoBehaviour
{
	public static PlayerDataHolder holder;
	public PlayerData playerData;

	public void LoadPlayerData ()
	{
		holder = this;
		if (File.Exists (Application.persistentDataPath + "/PlayerDataInfo.dat")) {
			BinaryFormatter bf = new BinaryFormatter ();
			FileStream file = File.Open (Application.persistentDataPath + "/PlayerDataInfo.dat", FileMode.Open);
			playerData = (PlayerData)bf.Deserialize (file);
			file.Close ();
		}
	}
}
