// Engine stand-in: Resources returns what the host registered under a path, else null.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Assets come only from a table the host fills; LoadAsync finishes at once and UnloadAsset
	/// does nothing, unlike Unity's asynchronous load and real unload.
	/// </summary>
	public class ResourceRequest : AsyncOperation
	{
		internal Object result;
		public Object asset { get { return result; } }
	}

	public static partial class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static void Register(string path, Object asset) { assets[path] = asset; }
		internal static void Clear() { assets.Clear(); }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o;
			if (!assets.TryGetValue(path, out o) || Object.IsNull(o)) return null;
			if (systemTypeInstance.IsInstanceOfType(o)) return o;
			GameObject go = o as GameObject;
			return go != null && typeof(Component).IsAssignableFrom(systemTypeInstance) ? go.GetComponent(systemTypeInstance) : null;
		}
		public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
		public static ResourceRequest LoadAsync(string path, Type type)
		{
			ResourceRequest r = new ResourceRequest { result = Load(path, type) };
			r.Finish();
			return r;
		}
		public static void UnloadAsset(Object assetToUnload) { }
		public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Finish(); return op; }
	}
}
