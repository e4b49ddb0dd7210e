// Third-party stand-in: the outside services' answers, delivered on a later frame as the real plugins deliver theirs.
using System;
using System.Collections.Generic;
using UnityEngine;

internal class ServiceCallbacks : MonoBehaviour
{
	static ServiceCallbacks runner;
	readonly List<Action> queued = new List<Action>();

	// The services' own object; it dies with the engine's objects, so a reset drops pending answers and session state.
	public static ServiceCallbacks Current
	{
		get
		{
			if (!runner)
			{
				GameObject go = new GameObject("ServiceCallbacks");
				DontDestroyOnLoad(go);
				runner = go.AddComponent<ServiceCallbacks>();
			}
			return runner;
		}
	}

	public static void Later(Action answer) { Current.queued.Add(answer); }

	public static void Log(string service, string message) { Debug.Log(service + ": " + message); }

	// Calls each handler, skipping those whose owner has been destroyed.
	public static void Raise<T>(Action<T> handlers, T arg)
	{
		if (handlers == null) return;
		foreach (Action<T> h in handlers.GetInvocationList()) if (Alive(h)) h(arg);
	}
	public static void Raise<T>(EventHandler<T> handlers, object sender, T args)
	{
		if (handlers == null) return;
		foreach (EventHandler<T> h in handlers.GetInvocationList()) if (Alive(h)) h(sender, args);
	}
	static bool Alive(Delegate d)
	{
		UnityEngine.Object owner = d.Target as UnityEngine.Object;
		return ReferenceEquals(owner, null) || owner;
	}

	void Update()
	{
		Action[] due = queued.ToArray();
		queued.Clear();
		foreach (Action answer in due)
		{
			try { answer(); }
			catch (Exception e) { Debug.LogException(e); }
		}
	}
}
