// Engine stand-in: SceneManager loads a scene by calling the host's builder for it at the end of the frame.
using System;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// One scene exists at a time: the mode argument is ignored, so Additive replaces the scene
	/// just as Single does, unlike Unity, which adds it.
	/// </summary>
	public enum LoadSceneMode { Single = 0, Additive = 1 }

	public struct Scene
	{
		internal string sceneName;
		internal int index;
		public string name { get { return sceneName; } }
		public int buildIndex { get { return sceneName == null ? -1 : index; } }
		public bool IsValid() { return sceneName != null; }
		/// <summary>
		/// Scenes compare by name only, whereas Unity compares scene handles.
		/// </summary>
		public static bool operator ==(Scene a, Scene b) { return a.sceneName == b.sceneName; }
		public static bool operator !=(Scene a, Scene b) { return a.sceneName != b.sceneName; }
		public override bool Equals(object o) { return o is Scene && (Scene)o == this; }
		public override int GetHashCode() { return sceneName == null ? 0 : sceneName.GetHashCode(); }
	}

	public static partial class SceneManager
	{
		static Scene active;
		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
		public static event UnityAction<Scene> sceneUnloaded;
		public static event UnityAction<Scene, Scene> activeSceneChanged;

		internal static void Reset() { active = default(Scene); }
		internal static void SetLoaded(int index, string name)
		{
			Scene old = active;
			if (old.IsValid() && sceneUnloaded != null) sceneUnloaded(old);
			active = new Scene { sceneName = name, index = index };
			if (activeSceneChanged != null) activeSceneChanged(old, active);
		}
		internal static void RaiseLoaded() { if (sceneLoaded != null) sceneLoaded(active, LoadSceneMode.Single); }

		public static Scene GetActiveScene() { return active; }
		/// <summary>
		/// Only reports whether the scene is already active and changes nothing, unlike Unity,
		/// which makes a loaded scene active.
		/// </summary>
		public static bool SetActiveScene(Scene scene) { return scene == active; }
		public static Scene GetSceneByName(string name) { return active.name == name ? active : default(Scene); }

		static int Find(string sceneName)
		{
			for (int i = 0; i < EngineHost.scenes.Count; i++)
			{
				string n = EngineHost.scenes[i].Key;
				if (n == sceneName || sceneName.EndsWith("/" + n) || sceneName == "Assets/Scenes/" + n + ".unity") return i;
			}
			return -1;
		}
		static bool Check(int index, string label)
		{
			if (index >= 0 && index < EngineHost.scenes.Count) return true;
			Debug.LogError("Scene '" + label + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.\nTo add a scene to the build settings use the menu File->Build Settings...");
			return false;
		}

		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
		public static void LoadScene(string sceneName, LoadSceneMode mode) { int i = Find(sceneName); if (Check(i, sceneName)) EngineHost.ScheduleSceneLoad(() => EngineHost.LoadSceneNow(i)); }
		public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }
		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { if (Check(sceneBuildIndex, sceneBuildIndex.ToString())) EngineHost.ScheduleSceneLoad(() => EngineHost.LoadSceneNow(sceneBuildIndex)); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return LoadAsync(Find(sceneName), sceneName); }
		static AsyncOperation LoadAsync(int index, string label)
		{
			if (!Check(index, label)) return null;
			AsyncOperation op = new AsyncOperation();
			Action attempt = null;
			attempt = () =>
			{
				if (!op.allowSceneActivation) { EngineHost.ScheduleSceneLoad(attempt); return; }
				EngineHost.LoadSceneNow(index);
				op.Finish();
			};
			EngineHost.ScheduleSceneLoad(attempt);
			return op;
		}
	}
}
