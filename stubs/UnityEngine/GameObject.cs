// Engine stand-in: GameObject with components, activation, tags, layers and messages.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public sealed partial class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool dontDestroyOnLoad;
		internal bool isAsset;
		string tagName = "Untagged";
		int layerIndex;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, null) { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			isAsset = EngineHost.buildingAsset;
			Transform t = new Transform();
			t.gameObjectRef = this;
			this.components.Add(t);
			EngineHost.Register(this);
			if (components != null) foreach (Type c in components) AddComponent(c);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || isAsset) return false;
				for (Transform t = transform; t != null; t = t.parentRef) if (!t.gameObjectRef.activeSelfFlag) return false;
				return true;
			}
		}
		/// <summary>
		/// Any string is accepted as a tag here; Unity throws for a tag that is not defined in the
		/// tag manager.
		/// </summary>
		public string tag { get { return tagName; } set { tagName = value; } }
		/// <summary>
		/// Any number is stored here; Unity accepts only layers 0 to 31.
		/// </summary>
		public int layer { get { return layerIndex; } set { layerIndex = value; } }

		public bool CompareTag(string tag) { return tagName == tag; }

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			bool wasActive = activeInHierarchy;
			activeSelfFlag = value;
			EngineHost.ActivationChanged(this, wasActive);
		}
		public void SetActiveRecursively(bool state) { SetActive(state); foreach (Transform t in transform) t.gameObject.SetActiveRecursively(state); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (req != null && GetComponent(req) == null && !req.IsAbstract) AddComponent(req);
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.gameObjectRef = this;
			components.Add(c);
			EngineHost.ComponentAdded(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
			return null;
		}
		public T[] GetComponents<T>() { return Collect<T>(false, true, false).ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { List<T> l = Collect<T>(true, includeInactive, false); return l.Count > 0 ? l[0] : default(T); }
		public T[] GetComponentsInChildren<T>() { return Collect<T>(true, false, false).ToArray(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Collect<T>(true, includeInactive, false).ToArray(); }
		public T GetComponentInParent<T>() { List<T> l = Collect<T>(false, false, true); return l.Count > 0 ? l[0] : default(T); }

		List<T> Collect<T>(bool children, bool includeInactive, bool parents)
		{
			List<T> result = new List<T>();
			foreach (Component c in Collect(typeof(T), children, includeInactive, parents)) result.Add((T)(object)c);
			return result;
		}
		List<Component> Collect(Type type, bool children, bool includeInactive, bool parents)
		{
			List<Component> result = new List<Component>();
			if (parents)
			{
				for (Transform t = transform; t != null; t = t.parentRef)
					if (includeInactive || t.gameObjectRef.activeInHierarchy || t.gameObjectRef.isAsset)
						foreach (Component c in t.gameObjectRef.components) if (!c.destroyed && type.IsInstanceOfType(c)) result.Add(c);
			}
			else CollectDown(this, type, children, includeInactive, result, true);
			return result;
		}
		static void CollectDown(GameObject go, Type type, bool children, bool includeInactive, List<Component> result, bool first)
		{
			if (!first && !includeInactive && !go.activeSelfFlag) return;
			// The starting object's own components are taken even when it or a parent is inactive;
			// Unity's GetComponentInChildren returns a component only from an active GameObject.
			if (first || includeInactive || go.activeSelfFlag)
				foreach (Component c in go.components) if (!c.destroyed && type.IsInstanceOfType(c)) result.Add(c);
			if (children) foreach (Transform t in go.transform.children) CollectDown(t.gameObjectRef, type, true, includeInactive, result, false);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour && !c.destroyed) received |= EngineHost.SendMessageTo(c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			bool received = false;
			foreach (MonoBehaviour mb in GetComponentsInChildren<MonoBehaviour>()) received |= EngineHost.SendMessageTo(mb, methodName, parameter);
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in EngineHost.LiveObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (name.IndexOf('/') < 0) { if (go.name == name) return go; }
				else if (go.transform.parentRef == null)
				{
					string path = name.TrimStart('/');
					int slash = path.IndexOf('/');
					if (path.Substring(0, slash) == go.name) { Transform t = go.transform.Find(path.Substring(slash + 1)); if (t != null && t.gameObject.activeInHierarchy) return t.gameObject; }
				}
			}
			return null;
		}
	}
}
