// Scene building for the host: objects with the game's components and the inspector values a Unity scene file would hold.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Build
{
	public const int UILayer = 5;

	// A scene's roots stay inactive while it is built: Unity wakes a scene's objects once all of them are loaded.
	static readonly List<GameObject> roots = new List<GameObject>();
	// Objects every field of their type gets (the scene's one MainMenuControl, its UI camera…), as the designer linked them.
	public static readonly Dictionary<Type, UnityEngine.Object> shared = new Dictionary<Type, UnityEngine.Object>();
	// Array lengths by field name, where the code indexes past the first entry.
	public static readonly Dictionary<string, int> lengths = new Dictionary<string, int>();

	public static GameObject Root(string name, int layer = 0)
	{
		GameObject go = new GameObject(name);
		go.layer = layer;
		go.SetActive(false);
		roots.Add(go);
		return go;
	}

	public static T Root<T>(string name, int layer = 0) where T : Component { return Root(name, layer).AddComponent<T>(); }

	public static void Wake()
	{
		GameObject[] all = roots.ToArray();
		roots.Clear();
		shared.Clear();
		lengths.Clear();
		foreach (GameObject go in all) go.SetActive(true);
	}

	public static GameObject Child(Transform parent, string name)
	{
		GameObject go = new GameObject(name);
		go.layer = parent.gameObject.layer;
		go.transform.SetParent(parent, false);
		return go;
	}

	public static T Child<T>(Transform parent, string name) where T : Component { return Child(parent, name).AddComponent<T>(); }

	// A UI camera that NGUI's events go through, seeing the UI layer (and any other layers given).
	public static Camera UICamera(string name, int mask = 1 << UILayer)
	{
		Camera cam = Root(name, UILayer).AddComponent<Camera>();
		cam.orthographic = true;
		cam.orthographicSize = 1f;
		cam.cullingMask = mask;
		cam.transform.position = new Vector3(0f, 0f, -10f);
		cam.gameObject.AddComponent<UICamera>();
		return cam;
	}

	// An NGUI button: a collider the UI camera sees, and a UIButton whose onClick calls target's method of that name.
	public static GameObject Button(Transform parent, MonoBehaviour target, string method)
	{
		GameObject go = Child(parent, method);
		go.AddComponent<BoxCollider>().size = new Vector3(100f, 40f, 0f);
		go.AddComponent<UIButton>().onClick.Add(new EventDelegate(target, method));
		return go;
	}

	public static void Set(object target, string field, object value)
	{
		FieldInfo f = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (f == null) throw new ArgumentException(target.GetType().Name + " has no field " + field);
		f.SetValue(target, value);
	}

	// Gives every serialized field of c that holds nothing what a scene file would: a child object (with the field's component) named after the
	// field, a blank asset, an empty string, list or array, a default instance of a serializable class; the components made are filled in turn.
	// A [HideInInspector] field and the fields named in skip (links the code makes at run time) stay as they are.
	public static void Fill(Component c, int depth = 2, params string[] skip)
	{
		List<Component> made = new List<Component>();
		FillObject(c, c.transform, made, skip);
		if (depth > 0) foreach (Component m in made) Fill(m, depth - 1);
	}

	static void FillObject(object target, Transform owner, List<Component> made, string[] skip = null)
	{
		for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
				if (f.GetCustomAttribute<HideInInspector>() != null || (skip != null && Array.IndexOf(skip, f.Name) >= 0)) continue;
				object value = f.GetValue(target);
				// A serializable class the field already holds (its initializer made it) gets its own fields filled.
				if (value != null && !(value is UnityEngine.Object) && IsPlainSerializable(f.FieldType)) { FillObject(value, owner, made); continue; }
				if (value is UnityEngine.Object ? (UnityEngine.Object)value != null : value != null) continue;
				object made1 = Make(f.FieldType, f.Name, owner, made);
				if (made1 != null) f.SetValue(target, made1);
			}
	}

	static object Make(Type type, string name, Transform owner, List<Component> made)
	{
		foreach (KeyValuePair<Type, UnityEngine.Object> s in shared) if (type.IsAssignableFrom(s.Key)) return s.Value;
		// A field named this… holds the object itself, and a component field the object's own component of that type, where it has one.
		if (name.StartsWith("this", StringComparison.OrdinalIgnoreCase) && type == typeof(GameObject)) return owner.gameObject;
		if (name.StartsWith("this", StringComparison.OrdinalIgnoreCase) && type == typeof(Transform)) return owner;
		if (typeof(Component).IsAssignableFrom(type) && type != typeof(Transform) && owner.GetComponent(type) != null) return owner.GetComponent(type);
		if (type == typeof(GameObject))
		{
			// Popups are saved hidden.
			GameObject go = Child(owner, name);
			go.SetActive(name.IndexOf("popup", StringComparison.OrdinalIgnoreCase) < 0);
			return go;
		}
		if (type == typeof(Transform)) return Child(owner, name).transform;
		if (typeof(Component).IsAssignableFrom(type))
		{
			if (type.IsAbstract) return null;
			Component c = Child(owner, name).AddComponent(type);
			made.Add(c);
			return c;
		}
		if (typeof(UnityEngine.Object).IsAssignableFrom(type)) return Placeholder(type, name);
		if (type == typeof(string)) return "";
		if (type.IsArray)
		{
			int n;
			Type e = type.GetElementType();
			if (!lengths.TryGetValue(name, out n)) n = typeof(UnityEngine.Object).IsAssignableFrom(e) ? 1 : 0;
			Array a = Array.CreateInstance(e, n);
			if (!e.IsValueType) for (int i = 0; i < n; i++) a.SetValue(Make(e, n == 1 ? name : name + i, owner, made), i);
			return a;
		}
		if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
		if (type == typeof(AnimationCurve)) return new AnimationCurve();
		if (IsPlainSerializable(type))
		{
			object o = Activator.CreateInstance(type);
			FillObject(o, owner, made);
			return o;
		}
		return null;
	}

	static bool IsPlainSerializable(Type type)
	{
		return type.IsClass && !type.IsAbstract && type.IsSerializable && type != typeof(string) && !typeof(UnityEngine.Object).IsAssignableFrom(type)
			&& !typeof(System.Collections.IEnumerable).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null;
	}

	// Art is blank: a sprite, texture, material or clip is an empty placeholder named after its field.
	public static UnityEngine.Object Placeholder(Type type, string name)
	{
		UnityEngine.Object o;
		if (type == typeof(Sprite)) o = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero);
		else if (type == typeof(Material)) o = new Material(Shader.Find("Standard"));
		else if (type == typeof(Texture) || type == typeof(Texture2D)) o = new Texture2D(1, 1);
		else if (type.IsAbstract) return null;
		else
		{
			try { o = (UnityEngine.Object)Activator.CreateInstance(type, true); }
			catch (MissingMethodException) { return null; }
		}
		o.name = name;
		return o;
	}
}
