// Engine stand-in: PlayerPrefs kept in a file in Application.persistentDataPath, written at the end of each frame that changed it.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static partial class PlayerPrefs
	{
		class Store { public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>(); public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>(); public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>(); }
		static Store store = new Store();
		static bool dirty;
		static string FilePath { get { return Path.Combine(Application.persistentDataPath ?? ".", "PlayerPrefs.json"); } }

		internal static void Load()
		{
			store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
			dirty = false;
		}
		internal static void Flush() { if (dirty) Save(); }
		public static void Save()
		{
			dirty = false;
			// Save clears the change flag even while persistentDataPath is null, and then writes
			// nothing, so those changes stay in memory only. Unity always writes them to its
			// platform storage.
			if (Application.persistentDataPath != null) File.WriteAllText(FilePath, JsonSerializer.Serialize(store));
		}
		static void Remove(string key) { store.ints.Remove(key); store.floats.Remove(key); store.strings.Remove(key); }

		public static void SetInt(string key, int value) { Remove(key); store.ints[key] = value; dirty = true; }
		public static void SetFloat(string key, float value) { Remove(key); store.floats[key] = value; dirty = true; }
		public static void SetString(string key, string value) { Remove(key); store.strings[key] = value; dirty = true; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return store.ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue) { float v; return store.floats.TryGetValue(key, out v) ? v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return store.strings.TryGetValue(key, out v) ? v : defaultValue; }
		public static bool HasKey(string key) { return store.ints.ContainsKey(key) || store.floats.ContainsKey(key) || store.strings.ContainsKey(key); }
	}
}
