// NGUI stand-in: EventDelegate, a callback in a list (onClick, onChange, onFinished...) that calls its target's method, by delegate or by name.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public partial class EventDelegate
{
	public delegate void Callback();

	[SerializeField] MonoBehaviour mTarget;
	[SerializeField] string mMethodName;
	[System.NonSerialized] Callback mCachedCallback;

	public EventDelegate() { }
	public EventDelegate(Callback call) { Set(call); }
	public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

	public bool isValid { get { return mCachedCallback != null || (mTarget && !string.IsNullOrEmpty(mMethodName)); } }

	void Set(Callback call)
	{
		mCachedCallback = call;
		mTarget = call != null ? call.Target as MonoBehaviour : null;
		mMethodName = call != null ? call.Method.Name : null;
	}

	// Calls the method (found by name on the target's type and its bases the first time); false if there is nothing to call.
	public bool Execute()
	{
		if (mCachedCallback == null && mTarget && !string.IsNullOrEmpty(mMethodName))
			for (System.Type t = mTarget.GetType(); t != null && mCachedCallback == null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
				if (m != null && m.ReturnType == typeof(void)) mCachedCallback = (Callback)System.Delegate.CreateDelegate(typeof(Callback), mTarget, m);
			}
		if (mCachedCallback == null) return false;
		// A destroyed target is not called.
		if (mCachedCallback.Target is Object && !(Object)mCachedCallback.Target) return false;
		mCachedCallback();
		return true;
	}

	public override bool Equals(object obj)
	{
		if (obj == null) return !isValid;
		Callback call = obj as Callback;
		if (call != null) return call.Equals(mCachedCallback) || (mTarget == call.Target as MonoBehaviour && mMethodName == call.Method.Name);
		EventDelegate del = obj as EventDelegate;
		if (del != null) return mTarget == del.mTarget && mMethodName == del.mMethodName;
		return false;
	}
	public override int GetHashCode() { return mMethodName != null ? mMethodName.GetHashCode() : 0; }

	// Calls each delegate in turn (a delegate may take itself or others off the list as it runs).
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del == null) { ++i; continue; }
			try { del.Execute(); }
			catch (System.Exception e) { Debug.LogException(e); }
			if (i >= list.Count) break;
			if (list[i] == del) ++i;
		}
	}
	public static void PFHOMOOAIOA(List<EventDelegate> list) { Execute(list); }
	public static void EADIGFBNIIJ(List<EventDelegate> list) { Execute(list); }
	public static void GJLKLLALDPF(List<EventDelegate> list) { Execute(list); }
	public static void JNEJKJDNGPC(List<EventDelegate> list) { Execute(list); }
	public static void EBOKGNPJCME(List<EventDelegate> list) { Execute(list); }
	public static void LIJCIPPJGMP(List<EventDelegate> list) { Execute(list); }

	public static bool IsValid(List<EventDelegate> list)
	{
		if (list != null) foreach (EventDelegate del in list) if (del != null && del.isValid) return true;
		return false;
	}

	// The list's only delegate becomes callback.
	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return null;
		EventDelegate del = new EventDelegate(callback);
		list.Clear();
		list.Add(del);
		return del;
	}

	// Adds callback unless the list already calls it.
	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return null;
		foreach (EventDelegate d in list) if (d != null && d.Equals(callback)) return d;
		EventDelegate del = new EventDelegate(callback);
		list.Add(del);
		return del;
	}

	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return false;
		for (int i = 0; i < list.Count; ++i) if (list[i] != null && list[i].Equals(callback)) { list.RemoveAt(i); return true; }
		return false;
	}
}
