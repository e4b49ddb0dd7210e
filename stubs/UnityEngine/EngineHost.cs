// Engine stand-in: the frame loop, object registry, script life cycle, messages and Instantiate's cloning. The host program drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static partial class EngineHost
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<KeyValuePair<Object, float>> timedDestroys = new List<KeyValuePair<Object, float>>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static bool buildingAsset;
		static Action pendingSceneLoad;

		class InvokeEntry { public MonoBehaviour target; public string method; public float due, rate; }

		// Physics, input and GUI hook into the frame through these.
		public static event Action BeforeFrame, AfterFixedStep, AfterFrame;

		public static void Boot(string dataPath, RuntimePlatform platform)
		{
			Reset();
			// The folder comes from the caller here; Unity derives persistentDataPath from the
			// platform and the product.
			Application.persistentDataPath = System.IO.Path.GetFullPath(dataPath);
			System.IO.Directory.CreateDirectory(Application.persistentDataPath);
			Application.platform = platform;
			PlayerPrefs.Load();
		}

		// Destroys every object and forgets scenes and assets: each test starts from here.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed && go.transform.parentRef == null) DestroyNow(go);
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroyQueue.Clear(); timedDestroys.Clear(); invokes.Clear();
			scenes.Clear(); pendingSceneLoad = null;
			Resources.Clear();
			SceneManager.Reset();
			Time.Reset();
			Input.Reset();
			// Engine-wide settings a scene or test may have changed.
			Physics.gravity = new Vector3(0f, -9.81f, 0f); Physics2D.gravity = new Vector2(0f, -9.81f);
			RenderSettings.Reset(); QualitySettings.Reset();
			// Random restarts from seed 0 on every reset, so runs repeat their numbers; Unity
			// seeds it differently each time the player starts.
			AudioListener.volume = 1f; AudioListener.pause = false; Random.InitState(0); Application.quitRequested = false;
		}

		public static void RegisterScene(string name, Action builder) { scenes.Add(new KeyValuePair<string, Action>(name, builder)); }
		public static void RegisterResource(string path, Object asset) { Resources.Register(path, asset); }

		// Objects made inside build are assets (prefabs): they never live in the scene, only their clones do.
		public static GameObject CreateAsset(string name, Action<GameObject> build)
		{
			bool was = buildingAsset;
			buildingAsset = true;
			try { GameObject go = new GameObject(name); build?.Invoke(go); return go; }
			finally { buildingAsset = was; }
		}

		public static void RunFrames(int count) { for (int i = 0; i < count; i++) Frame(); }
		public static void RunSeconds(float seconds) { RunFrames(Mathf.CeilToInt(seconds / Time.frameStep - 0.0001f)); }

		public static void Frame()
		{
			Time.frameCount++;
			// Time moves by the set Time.frameStep each frame, whatever real time the frame took;
			// Unity measures the real time between frames.
			Time.unscaledTime += Time.frameStep;
			Time.time += Time.deltaTime;
			BeforeFrame?.Invoke();
			RunStarts();
			while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 0.00001f)
			{
				Time.fixedTime += Time.fixedDeltaTime;
				Time.inFixedStep = true;
				try
				{
					CallAll("FixedUpdate");
					AfterFixedStep?.Invoke();
					ResumeCoroutines(c => c.waitFor is WaitForFixedUpdate);
				}
				finally { Time.inFixedStep = false; }
			}
			MouseEvents.Send();
			CallAll("Update");
			ResumeCoroutines(ReadyAfterUpdate);
			RunInvokes();
			CallAll("LateUpdate");
			CallAll("OnGUI");
			ResumeCoroutines(c => c.waitFor is WaitForEndOfFrame);
			for (int i = timedDestroys.Count - 1; i >= 0; i--)
				if (timedDestroys[i].Value <= Time.time) { Object o = timedDestroys[i].Key; timedDestroys.RemoveAt(i); Object.Destroy(o); }
			FlushDestroys();
			if (pendingSceneLoad != null) { Action load = pendingSceneLoad; pendingSceneLoad = null; load(); }
			AfterFrame?.Invoke();
			PlayerPrefs.Flush();
			Input.EndFrame();
		}

		static void RunStarts()
		{
			for (int guard = 0; guard < 8; guard++)
			{
				bool any = false;
				foreach (MonoBehaviour mb in behaviours.ToArray())
				{
					if (mb.started || !mb.awoken || !mb.isActiveAndEnabled) continue;
					mb.started = true; any = true;
					IEnumerator routine = Call(mb, "Start", null) as IEnumerator;
					if (routine != null) StartCoroutine(mb, routine, null);
				}
				if (!any) break;
			}
		}

		static void CallAll(string message)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && !mb.destroyed && mb.isActiveAndEnabled) Call(mb, message, null);
		}

		// ---- registry and life cycle ----
		internal static void Register(GameObject go) { objects.Add(go); }
		internal static IEnumerable<GameObject> LiveObjects()
		{
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed && !go.isAsset) yield return go;
		}
		internal static IEnumerable<Object> FindLive(Type type)
		{
			foreach (GameObject go in LiveObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) yield return go;
				foreach (Component c in go.components.ToArray()) if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
			}
		}

		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) behaviours.Add(mb);
			if (c.gameObjectRef.activeInHierarchy) Wake(c);
		}

		static void Wake(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) { c.EngineAwake(); return; }
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
			if (!mb.destroyed && mb.enabled && !mb.enabledCalled && mb.gameObjectRef.activeInHierarchy) { mb.enabledCalled = true; Call(mb, "OnEnable", null); }
		}

		static void Sleep(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || !mb.enabledCalled) return;
			mb.enabledCalled = false;
			Call(mb, "OnDisable", null);
		}

		internal static void ActivationChanged(GameObject go, bool wasActive)
		{
			bool now = go.activeInHierarchy;
			if (now == wasActive) return;
			foreach (GameObject g in Subtree(go))
			{
				if (now && !g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray())
				{
					if (c.destroyed) continue;
					if (now) Wake(c);
					else { Sleep(c); if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, x => true); }
				}
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (b.destroyed || !b.gameObjectRef.activeInHierarchy) return;
			if (mb == null) { if (b.enabled) b.EngineAwake(); return; }
			if (b.enabled) Wake(mb); else Sleep(mb);
		}

		static List<GameObject> Subtree(GameObject go)
		{
			List<GameObject> list = new List<GameObject> { go };
			for (int i = 0; i < list.Count; i++) foreach (Transform t in list[i].transform.children) list.Add(t.gameObjectRef);
			return list;
		}

		// ---- destruction ----
		internal static void QueueDestroy(Object obj) { if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj); }
		internal static void DestroyLater(Object obj, float t) { timedDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }
		static void FlushDestroys()
		{
			while (destroyQueue.Count > 0)
			{
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				if (!o.destroyed) DestroyNow(o);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null)
			{
				List<GameObject> tree = Subtree(go);
				if (go.activeInHierarchy) foreach (GameObject g in tree) foreach (Component c in g.components.ToArray()) if (!c.destroyed) Sleep(c);
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.components.ToArray()) KillComponent(c);
					g.destroyed = true;
				}
				if (go.transform.parentRef != null) go.transform.parentRef.children.Remove(go.transform);
				objects.RemoveAll(o => o.destroyed);
			}
			else if (comp is Transform) Debug.LogError("Destroy: a Transform goes only with its object");
			else if (comp != null)
			{
				if (comp.gameObjectRef.activeInHierarchy) Sleep(comp);
				KillComponent(comp);
				comp.gameObjectRef.components.Remove(comp);
			}
			else obj.destroyed = true;
		}

		static void KillComponent(Component c)
		{
			if (c.destroyed) return;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (mb.awoken) Call(mb, "OnDestroy", null);
				StopCoroutines(mb, x => true);
				invokes.RemoveAll(i => i.target == mb);
				behaviours.Remove(mb);
			}
			c.destroyed = true;
		}

		// ---- scenes ----
		internal static void ScheduleSceneLoad(Action load) { pendingSceneLoad = load; }
		public static void LoadSceneNow(int index)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && !go.isAsset && go.transform.parentRef == null && !go.dontDestroyOnLoad) DestroyNow(go);
			destroyQueue.Clear();
			SceneManager.SetLoaded(index, scenes[index].Key);
			Time.levelLoadTime = Time.time;
			scenes[index].Value?.Invoke();
			SceneManager.RaiseLoaded();
		}

		// ---- messages ----
		static MethodInfo FindMethod(Type type, string name, int maxArgs)
		{
			string key = type.FullName + "." + name + "/" + maxArgs;
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= maxArgs && !m.ContainsGenericParameters && (found == null || m.GetParameters().Length > found.GetParameters().Length)) found = m;
				if (found != null) break;
			}
			methodCache[key] = found;
			return found;
		}

		internal static object Call(object target, string name, object arg)
		{
			MethodInfo m = FindMethod(target.GetType(), name, 0);
			if (m == null) return null;
			try { return m.Invoke(target, null); }
			catch (Exception e) { Debug.LogException(e); return null; }
		}

		internal static bool SendMessageTo(object target, string name, object arg)
		{
			MethodInfo m = FindMethod(target.GetType(), name, 1);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (result is IEnumerator && target is MonoBehaviour) StartCoroutine((MonoBehaviour)target, (IEnumerator)result, name);
			}
			catch (Exception e) { Debug.LogException(e); }
			return true;
		}

		internal static object InvokeMethod(MonoBehaviour target, string name, object arg)
		{
			MethodInfo m = FindMethod(target.GetType(), name, arg == null ? 0 : 1);
			if (m == null) { Debug.LogError("Invoke: " + target.GetType().Name + " has no method " + name); return null; }
			try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (Exception e) { Debug.LogException(e); return null; }
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			if (!owner.gameObjectRef.activeInHierarchy)
			{
				Debug.LogError("StartCoroutine on inactive " + owner.name + ": not started");
				c.done = true;
				return c;
			}
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in coroutines.ToArray()) if (c.owner == owner && match(c)) { c.done = true; coroutines.Remove(c); }
		}

		static void Step(Coroutine c)
		{
			bool moved;
			try { moved = c.routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); moved = false; }
			if (!moved || c.done) { c.done = true; coroutines.Remove(c); return; }
			object y = c.routine.Current;
			c.waitFor = y;
			c.yieldFrame = Time.frameCount;
			WaitForSeconds wfs = y as WaitForSeconds;
			if (wfs != null) c.resumeTime = Time.time + wfs.seconds;
			else if (y is IEnumerator && !(y is CustomYieldInstruction)) c.waitFor = StartCoroutine(c.owner, (IEnumerator)y, null);
		}

		static bool ReadyAfterUpdate(Coroutine c)
		{
			object y = c.waitFor;
			if (c.yieldFrame >= Time.frameCount) return false;
			if (y == null) return true;
			if (y is WaitForSeconds) return Time.time >= c.resumeTime;
			if (y is WaitForFixedUpdate || y is WaitForEndOfFrame) return false;
			if (y is Coroutine) return ((Coroutine)y).done;
			if (y is AsyncOperation) return ((AsyncOperation)y).isDone;
			if (y is CustomYieldInstruction) return !((CustomYieldInstruction)y).keepWaiting;
			return true;
		}

		static void ResumeCoroutines(Func<Coroutine, bool> ready)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && c.owner != null && !c.owner.destroyed && ready(c)) Step(c);
		}

		// ---- Invoke ----
		internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
		{
			invokes.Add(new InvokeEntry { target = target, method = method, due = Time.time + time, rate = rate });
		}
		internal static void CancelInvoke(MonoBehaviour target, string method) { invokes.RemoveAll(i => i.target == target && (method == null || i.method == method)); }
		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.ToArray())
			{
				if (e.target.destroyed) { invokes.Remove(e); continue; }
				if (Time.time + 0.00001f < e.due || !invokes.Contains(e)) continue;
				if (e.rate > 0f) e.due += e.rate; else invokes.Remove(e);
				InvokeMethod(e.target, e.method, null);
			}
		}

		// ---- Instantiate ----
		internal static Object Clone(Object original, Transform parent, bool setPose, Vector3 position, Quaternion rotation, bool worldStays)
		{
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject ?? (original as Component)?.gameObjectRef;
			if (srcGo == null)
			{
				Object copy = (Object)CopyValue(original, new Dictionary<object, object>(ReferenceEqualityComparer.Instance), true);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			bool was = buildingAsset;
			buildingAsset = true;
			GameObject root;
			try { root = CloneTree(srcGo, map); }
			finally { buildingAsset = was; }
			foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map, pair.Key.GetType());
			root.name = srcGo.name + "(Clone)";
			Transform rt = root.transform;
			if (parent != null) rt.SetParent(parent, worldStays);
			if (setPose) { rt.position = position; rt.rotation = rotation; }
			foreach (GameObject g in Subtree(root)) g.isAsset = false;
			ActivationChanged(root, false);
			return map[original] as Object;
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(src.name);
			map[src] = go;
			go.tag = src.tag; go.layer = src.layer; go.activeSelfFlag = src.activeSelfFlag;
			Transform st = src.transform, t = go.transform;
			map[st] = t;
			t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObjectRef = go;
				go.components.Add(copy);
				if (copy is MonoBehaviour) behaviours.Add((MonoBehaviour)copy);
				map[c] = copy;
			}
			foreach (Transform child in st.children)
			{
				GameObject cc = CloneTree(child.gameObjectRef, map);
				cc.transform.parentRef = t;
				t.children.Add(cc.transform);
			}
			return go;
		}

		static bool IsSerialized(FieldInfo f, bool engineType)
		{
			if (f.IsStatic || f.IsLiteral || f.IsInitOnly || f.IsNotSerialized) return false;
			if (engineType) return true;
			if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
			Type t = f.FieldType;
			return !typeof(Delegate).IsAssignableFrom(t) && !t.IsInterface && !t.IsPointer;
		}

		static void CopyFields(object src, object dst, Dictionary<object, object> map, Type type)
		{
			for (Type t = type; t != null && t != typeof(Object) && t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (IsSerialized(f, engineType) || (t == typeof(Behaviour))) f.SetValue(dst, CopyValue(f.GetValue(src), map, false));
			}
		}

		static object CopyValue(object value, Dictionary<object, object> map, bool forceDeep)
		{
			if (value == null) return null;
			object mapped;
			if (!(value is ValueType) && !(value is string) && map.TryGetValue(value, out mapped)) return mapped;
			Type t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || value is string || value is Type || value is Delegate) return value;
			if (value is Object && !forceDeep) return value;
			if (t.IsArray)
			{
				Array src = (Array)value;
				Array dst = Array.CreateInstance(t.GetElementType(), src.Length);
				map[value] = dst;
				for (int i = 0; i < src.Length; i++) dst.SetValue(CopyValue(src.GetValue(i), map, false), i);
				return dst;
			}
			if (value is IList && t.IsGenericType)
			{
				IList dst = (IList)Activator.CreateInstance(t);
				map[value] = dst;
				foreach (object o in (IList)value) dst.Add(CopyValue(o, map, false));
				return dst;
			}
			if (t.IsValueType && (t.Namespace == null || !t.Namespace.StartsWith("System"))) return CopyObject(value, t, map);
			// A serializable class from a System namespace, such as Dictionary, is handed over as
			// the same instance, so clone and original share it; Unity does not serialize
			// dictionaries, so an instantiated copy keeps the value its own field initializer
			// made.
			if (!t.IsValueType && (forceDeep || t.IsSerializable) && t.Namespace != null && t.Namespace.StartsWith("System")) return value;
			if (!t.IsValueType && (forceDeep || t.IsSerializable)) return CopyObject(value, t, map);
			// A class without [Serializable] is also shared between clone and original here; Unity
			// does not serialize such a field, so the clone keeps what its own initializer made.
			return value;
		}

		static object CopyObject(object value, Type t, Dictionary<object, object> map)
		{
			object dst = RuntimeHelpers.GetUninitializedObject(t);
			if (!t.IsValueType) map[value] = dst;
			for (Type b = t; b != null && b != typeof(object) && b != typeof(ValueType); b = b.BaseType)
				foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(dst, CopyValue(f.GetValue(value), map, false));
			return dst;
		}
	}
}
