// NGUI stand-in: UICamera, which casts a ray from its camera to the collider under the pointer (on the layers it sees) and sends that object
// NGUI's events by SendMessage (OnHover, OnPress, OnSelect, OnClick, OnDoubleClick, OnDragStart, OnDrag, OnDragOver, OnDragOut, OnDragEnd, OnDrop,
// OnScroll, OnKey); and UIEventListener, which turns press and drag events into delegates.
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public partial class UICamera : MonoBehaviour
{
	public static BetterList<UICamera> list = new BetterList<UICamera>();
	public static Camera currentCamera;
	public static GameObject hoveredObject;
	public static RaycastHit lastHit;
	public static Vector3 lastWorldPosition = Vector3.zero;
	public static Vector2 lastEventPosition = Vector2.zero;
	public static Vector2 JKCGMKHCJME { get { return lastEventPosition; } }
	static GameObject mSelected, mPressed, mDragOver;
	static bool mDragStarted, mClickable;
	static Vector2 mPressPos, mLastPos;
	static float mLastClickTime = -1f;
	static GameObject mLastClicked;

	public LayerMask eventReceiverMask = -1;
	public float mouseDragThreshold = 4f;
	public float mouseClickThreshold = 10f;
	Camera mCam;

	public Camera cachedCamera { get { if (mCam == null) mCam = GetComponent<Camera>(); return mCam; } }

	// The object that last received a press: it gets the keys, and loses selection when another is pressed.
	public static GameObject selectedObject
	{
		get { return mSelected; }
		set
		{
			if (mSelected == value) return;
			GameObject old = mSelected;
			mSelected = value;
			Notify(old, "OnSelect", false);
			Notify(mSelected, "OnSelect", true);
		}
	}

	public static bool IsHighlighted(GameObject go) { return go != null && hoveredObject == go; }
	public static bool GPHGCOBKFCE(GameObject go) { return IsHighlighted(go); }

	public static UICamera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		for (int i = 0; i < list.size; ++i) { UICamera c = list.buffer[i]; if (c && c.cachedCamera && (c.cachedCamera.cullingMask & mask) != 0) return c; }
		return null;
	}

	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}

	// The deepest camera's UICamera comes first: it reads the input, and its hits are tried first.
	void OnEnable()
	{
		Purge();
		if (!list.Contains(this)) list.Add(this);
		System.Array.Sort(list.buffer, 0, list.size, Comparer<UICamera>.Create((a, b) => b.cachedCamera.depth.CompareTo(a.cachedCamera.depth)));
	}
	void OnDisable() { list.Remove(this); }
	static void Purge() { for (int i = list.size - 1; i >= 0; --i) if (!list.buffer[i]) list.RemoveAt(i); }

	// The object the pointer is over: the first UICamera whose ray hits something decides; of its hits, the widget drawn on top, then the nearest.
	public static bool Raycast(Vector3 screenPos, out RaycastHit hit)
	{
		hit = new RaycastHit();
		bool found = false;
		int bestDepth = int.MinValue;
		for (int i = 0; i < list.size; ++i)
		{
			UICamera uc = list.buffer[i];
			if (!uc || !uc.enabled || !uc.gameObject.activeInHierarchy) continue;
			Camera cam = uc.cachedCamera;
			if (!cam || !cam.enabled) continue;
			Vector3 vp = cam.ScreenToViewportPoint(screenPos);
			if (vp.x < 0f || vp.x > 1f || vp.y < 0f || vp.y > 1f) continue;
			Ray ray = cam.ScreenPointToRay(screenPos);
			float dist = cam.farClipPlane - cam.nearClipPlane;
			int mask = cam.cullingMask & (int)uc.eventReceiverMask;
			foreach (RaycastHit h in Physics.RaycastAll(ray, dist, mask))
			{
				int depth = RaycastDepth(h.collider.gameObject);
				if (!found || depth > bestDepth || (depth == bestDepth && h.distance < hit.distance)) { hit = h; bestDepth = depth; found = true; currentCamera = cam; }
			}
			if (found) return true;
		}
		return false;
	}

	static int RaycastDepth(GameObject go)
	{
		UIWidget w = go.GetComponent<UIWidget>();
		if (w != null) return w.raycastDepth;
		int depth = int.MaxValue;
		foreach (UIWidget cw in go.GetComponentsInChildren<UIWidget>()) if (cw.enabled) depth = Mathf.Min(depth, cw.raycastDepth);
		return depth == int.MaxValue ? 0 : depth;
	}

	static GameObject Hit(Vector2 pos)
	{
		RaycastHit hit;
		if (!Raycast(pos, out hit)) return null;
		lastHit = hit;
		lastWorldPosition = hit.point;
		return hit.collider.gameObject;
	}

	// Only the first UICamera reads the pointer and keys: one event for each input, whatever the number of UI cameras.
	void Update()
	{
		Purge();
		if (list.size == 0 || list.buffer[0] != this) return;
		if (Input.touchCount > 0) { Touch t = Input.GetTouch(0); Pointer(t.position, t.phase == TouchPhase.Began, t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled, t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled); }
		else Pointer(Input.mousePosition, Input.GetMouseButtonDown(0), Input.GetMouseButtonUp(0), Input.GetMouseButton(0));
		if (hoveredObject != null) { float scroll = Input.GetAxis("Mouse ScrollWheel"); if (scroll != 0f) Notify(hoveredObject, "OnScroll", scroll); }
		if (mSelected != null) Keys();
	}

	void Pointer(Vector2 pos, bool down, bool up, bool held)
	{
		lastEventPosition = pos;
		GameObject over = Hit(pos);
		if (mPressed == null && !down)
		{
			if (over != hoveredObject) { Notify(hoveredObject, "OnHover", false); hoveredObject = over; Notify(hoveredObject, "OnHover", true); }
		}
		else hoveredObject = over;
		if (down) { mLastPos = pos; Press(over, pos); }
		if (mPressed != null && (held || up))
		{
			Vector2 delta = pos - mLastPos;
			mLastPos = pos;
			if (!mDragStarted && (pos - mPressPos).magnitude > mouseDragThreshold) { mDragStarted = true; Notify(mPressed, "OnDragStart", null); mDragOver = mPressed; }
			if (mDragStarted)
			{
				if ((pos - mPressPos).magnitude > mouseClickThreshold) mClickable = false;
				if (over != mDragOver) { Notify(mDragOver, "OnDragOut", mPressed); mDragOver = over; Notify(mDragOver, "OnDragOver", mPressed); }
				if (delta != Vector2.zero) Notify(mPressed, "OnDrag", delta);
			}
		}
		if (up) Release(over);
	}

	static void Press(GameObject go, Vector2 pos)
	{
		mPressed = go;
		mPressPos = pos;
		mDragStarted = false;
		mClickable = true;
		Notify(go, "OnPress", true);
		selectedObject = go;
	}

	static void Release(GameObject over)
	{
		GameObject pressed = mPressed;
		if (pressed == null) return;
		if (mDragStarted) { Notify(mDragOver, "OnDragOut", pressed); Notify(pressed, "OnDragEnd", null); }
		Notify(pressed, "OnPress", false);
		if (mClickable && pressed == over)
		{
			Notify(pressed, "OnClick", null);
			if (mLastClicked == pressed && Time.unscaledTime - mLastClickTime < 0.25f) Notify(pressed, "OnDoubleClick", null);
			mLastClicked = pressed;
			mLastClickTime = Time.unscaledTime;
		}
		else if (mDragStarted) Notify(over, "OnDrop", pressed);
		mPressed = null;
		mDragStarted = false;
		mDragOver = null;
	}

	// Arrow keys, Tab and Escape go to the selected object as OnKey; Return presses and clicks it.
	static readonly KeyCode[] keys = { KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.Tab, KeyCode.Escape };
	void Keys()
	{
		foreach (KeyCode k in keys) if (Input.GetKeyDown(k)) Notify(mSelected, "OnKey", k);
		if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) Click(mSelected);
	}

	// A press and release on go, as a pointer over it would give (the host's click).
	public static bool Click(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return false;
		GameObject hovered = hoveredObject;
		hoveredObject = go;
		Notify(go, "OnHover", true);
		Press(go, lastEventPosition);
		Release(go);
		if (hovered != go) { Notify(go, "OnHover", false); hoveredObject = hovered; }
		return true;
	}
}

public partial class UIEventListener : MonoBehaviour
{
	public delegate void DIPBPJLHIEE(GameObject go, bool state);
	public delegate void GHJJJEFFEPC(GameObject go, Vector2 delta);

	public DIPBPJLHIEE onPress;
	public GHJJJEFFEPC onDrag;

	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

	// The listener on go, added if it has none.
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
	public static UIEventListener JKENIBJMJKP(GameObject go) { return Get(go); }
	public static UIEventListener HCCOAMNLJCL(GameObject go) { return Get(go); }
	public static UIEventListener OIBGNAEKCAM(GameObject go) { return Get(go); }
	public static UIEventListener GPPIEMBKHMP(GameObject go) { return Get(go); }
	public static UIEventListener AIDEGLPINGI(GameObject go) { return Get(go); }
	public static UIEventListener NPIJNIKJCJH(GameObject go) { return Get(go); }
}
