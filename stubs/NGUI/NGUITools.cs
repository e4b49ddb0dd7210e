// NGUI stand-in: NGUITools, NGUIMath, NGUIText (text wrapping and inline symbols with stand-in glyph metrics) and RealTime.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class NGUITools
{
	// The global sound volume, kept in PlayerPrefs under "Sound".
	public static float soundVolume { get { return PlayerPrefs.GetFloat("Sound", 1f); } set { PlayerPrefs.SetFloat("Sound", value); } }

	public static bool GetActive(Behaviour mb) { return mb && mb.enabled && mb.gameObject.activeInHierarchy; }
	public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }
	public static bool HHLCGFNKGKH(Behaviour mb) { return GetActive(mb); }

	// Activating also wakes the children when none of them is active (NGUI's compatibility mode).
	public static void SetActive(GameObject go, bool state)
	{
		if (!go) return;
		if (state) Activate(go.transform);
		else go.SetActive(false);
	}
	public static void GPLLINCPALJ(GameObject go, bool state) { SetActive(go, state); }

	static void Activate(Transform t)
	{
		t.gameObject.SetActive(true);
		for (int i = 0; i < t.childCount; ++i) if (t.GetChild(i).gameObject.activeSelf) return;
		for (int i = 0; i < t.childCount; ++i) Activate(t.GetChild(i));
	}

	public static void SetChildLayer(Transform t, int layer)
	{
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			child.gameObject.layer = layer;
			SetChildLayer(child, layer);
		}
	}
	public static void JNMIMEMPACB(Transform t, int layer) { SetChildLayer(t, layer); }

	public static T FindInParents<T>(GameObject go) where T : Component { return go == null ? null : FindInParents<T>(go.transform); }
	public static T FindInParents<T>(Transform t) where T : Component
	{
		for (; t != null; t = t.parent) { T comp = t.GetComponent<T>(); if (comp != null) return comp; }
		return null;
	}
	public static T ANAJLGLJFFH<T>(GameObject go) where T : Component { return FindInParents<T>(go); }
	public static T ANAJLGLJFFH<T>(Transform t) where T : Component { return FindInParents<T>(t); }

	public static T[] FindActive<T>() where T : Component { return Object.FindObjectsOfType<T>(); }
	public static T[] CIMBDLMGMHK<T>() where T : Component { return FindActive<T>(); }

	// The camera that draws the given layer: a UICamera's first, then the main camera, then any enabled one.
	public static Camera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		for (int i = 0; i < UICamera.list.size; ++i)
		{
			Camera cam = UICamera.list.buffer[i] ? UICamera.list.buffer[i].cachedCamera : null;
			if (cam && (cam.cullingMask & mask) != 0) return cam;
		}
		Camera main = Camera.main;
		if (main && (main.cullingMask & mask) != 0) return main;
		foreach (Camera cam in Object.FindObjectsOfType<Camera>()) if (cam.enabled && (cam.cullingMask & mask) != 0) return cam;
		return null;
	}
	public static Camera PICLJGLKDBA(int layer) { return FindCameraForLayer(layer); }

	// The middle of the camera view's left, top, right and bottom edges at the given depth.
	static readonly Vector3[] mSides = new Vector3[4];
	public static Vector3[] GetSides(Camera cam, Transform relativeTo) { return GetSides(cam, Mathf.Lerp(cam.nearClipPlane, cam.farClipPlane, 0.5f), relativeTo); }
	public static Vector3[] GetSides(Camera cam, float depth, Transform relativeTo)
	{
		mSides[0] = cam.ViewportToWorldPoint(new Vector3(0f, 0.5f, depth));
		mSides[1] = cam.ViewportToWorldPoint(new Vector3(0.5f, 1f, depth));
		mSides[2] = cam.ViewportToWorldPoint(new Vector3(1f, 0.5f, depth));
		mSides[3] = cam.ViewportToWorldPoint(new Vector3(0.5f, 0f, depth));
		if (relativeTo != null) for (int i = 0; i < 4; ++i) mSides[i] = relativeTo.InverseTransformPoint(mSides[i]);
		return mSides;
	}
	public static Vector3[] OIBIGCMFDIF(Camera cam, Transform relativeTo) { return GetSides(cam, relativeTo); }
	public static Vector3[] OIBIGCMFDIF(Camera cam, float depth, Transform relativeTo) { return GetSides(cam, depth, relativeTo); }

	public static bool IsChild(Transform parent, Transform child)
	{
		if (parent == null || child == null) return false;
		for (; child != null; child = child.parent) if (child == parent) return true;
		return false;
	}

	// A destroyed game object leaves its parent at once, so the parent's children no longer count it.
	public static void Destroy(Object obj)
	{
		if (!obj) return;
		if (obj is Transform) obj = ((Transform)obj).gameObject;
		if (obj is GameObject) ((GameObject)obj).transform.SetParent(null);
		Object.Destroy(obj);
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.SetParent(parent.transform, false);
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	// Marks an object changed for the editor; a player has nothing to do.
	public static void SetDirty(Object obj) { }

	// A random int in [min, max], both ends included.
	public static int RandomRange(int min, int max) { return min == max ? min : Random.Range(min, max + 1); }

	public static string GetHierarchy(GameObject obj)
	{
		if (obj == null) return "";
		string path = obj.name;
		for (Transform t = obj.transform.parent; t != null; t = t.parent) path = t.name + "\\" + path;
		return path;
	}

	// OverlayPosition: puts trans over a point seen by another camera, through the camera that draws trans.
	public static void NPBNOGEBLEP(Transform trans, Vector3 worldPos, Camera worldCam)
	{
		Camera myCam = FindCameraForLayer(trans.gameObject.layer);
		if (myCam == null || worldCam == null) return;
		worldPos = myCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(worldPos));
		Transform parent = trans.parent;
		trans.localPosition = parent != null ? parent.InverseTransformPoint(worldPos) : worldPos;
	}
}

public static class NGUIMath
{
	public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
	{
		Vector2 v = Vector2.zero;
		if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
		else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;
		if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
		else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
		return v;
	}

	// ConvertToTexCoords: a pixel rect (y down from the top) to texture coordinates (y up).
	public static Rect HEMGFLDPDOM(Rect rect, int width, int height)
	{
		if (width == 0 || height == 0) return rect;
		return Rect.MinMaxRect(rect.xMin / width, 1f - rect.yMax / height, rect.xMax / width, 1f - rect.yMin / height);
	}

	// The bounds of the widgets under content, in relativeTo's local space.
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive, bool considerChildren)
	{
		if (content == null || relativeTo == null) return new Bounds(Vector3.zero, Vector3.zero);
		bool any = false;
		Bounds b = new Bounds();
		UIWidget[] widgets = considerChildren ? content.GetComponentsInChildren<UIWidget>(considerInactive) : content.GetComponents<UIWidget>();
		foreach (UIWidget w in widgets)
		{
			if (!considerInactive && !NGUITools.GetActive(w)) continue;
			foreach (Vector3 corner in w.worldCorners)
			{
				Vector3 v = relativeTo.InverseTransformPoint(corner);
				if (any) b.Encapsulate(v); else { b = new Bounds(v, Vector3.zero); any = true; }
			}
		}
		if (!any) return new Bounds(relativeTo.InverseTransformPoint(content.position), Vector3.zero);
		return b;
	}
}

// Text layout with stand-in glyph metrics: a character advances half the font size (a space a quarter) plus spacingX.
public static class NGUIText
{
	public static int fontSize = 16;
	public static float spacingX, spacingY;
	public static int rectWidth = 1000000, rectHeight = 1000000, regionWidth = 1000000, regionHeight = 1000000, maxLines;
	public static bool encoding = true;

	public static float finalLineHeight { get { return fontSize + spacingY; } }
	public static float GlyphWidth(char ch) { return (ch == ' ' ? fontSize * 0.25f : fontSize * 0.5f) + spacingX; }

	// Breaks text into lines no wider than regionWidth (at spaces where it can) and keeps the lines that fit regionHeight and maxLines; false if some text was cut.
	public static bool WrapText(string text, out string finalText, bool keepCharCount, bool wrapLineColors, bool useEllipsis)
	{
		finalText = "";
		if (regionWidth < 1 || regionHeight < 1 || finalLineHeight < 1f) return false;
		if (string.IsNullOrEmpty(text)) return true;
		float height = maxLines > 0 ? Mathf.Min(regionHeight, finalLineHeight * maxLines) : regionHeight;
		int maxLineCount = Mathf.FloorToInt(Mathf.Min(maxLines > 0 ? maxLines : 1000000, height / finalLineHeight) + 0.01f);
		if (maxLineCount == 0) return false;
		List<string> lines = new List<string>();
		StringBuilder line = new StringBuilder();
		float width = 0f;
		int lastSpace = -1;
		for (int i = 0; i < text.Length; )
		{
			char ch = text[i];
			if (ch == '\n') { lines.Add(line.ToString()); line.Length = 0; width = 0f; lastSpace = -1; ++i; continue; }
			int start = i;
			if (encoding && ParseSymbol(text, ref i)) { line.Append(text, start, i - start); continue; }
			float w = GlyphWidth(ch);
			if (width + w > regionWidth && line.Length > 0)
			{
				if (ch == ' ') { lines.Add(line.ToString()); line.Length = 0; width = 0f; lastSpace = -1; ++i; continue; }
				if (lastSpace >= 0)
				{
					string rest = line.ToString(lastSpace + 1, line.Length - lastSpace - 1);
					lines.Add(line.ToString(0, lastSpace));
					line.Length = 0; line.Append(rest);
					width = 0f; foreach (char c in rest) width += GlyphWidth(c);
				}
				else { lines.Add(line.ToString()); line.Length = 0; width = 0f; }
				lastSpace = -1;
			}
			if (ch == ' ') lastSpace = line.Length;
			line.Append(ch); width += w; ++i;
		}
		lines.Add(line.ToString());
		bool fits = lines.Count <= maxLineCount;
		if (!fits) lines.RemoveRange(maxLineCount, lines.Count - maxLineCount);
		finalText = string.Join("\n", lines);
		return fits;
	}

	// Skips one inline symbol at index ([-], [b], [i], [u], [s], [c], [sub], [sup], their closings, [url=..], [/url], [AA], [RRGGBB], [RRGGBBAA]).
	public static bool ParseSymbol(string text, ref int index)
	{
		if (index + 2 >= text.Length || text[index] != '[') return false;
		int close = text.IndexOf(']', index + 1);
		if (close < 0) return false;
		string tag = text.Substring(index + 1, close - index - 1);
		switch (tag)
		{
			case "-": case "b": case "/b": case "i": case "/i": case "u": case "/u": case "s": case "/s":
			case "c": case "/c": case "sub": case "/sub": case "sup": case "/sup": case "/url": break;
			default:
				if (tag.StartsWith("url=")) break;
				if ((tag.Length == 2 || tag.Length == 6 || tag.Length == 8) && IsHex(tag)) break;
				return false;
		}
		index = close + 1;
		return true;
	}

	static bool IsHex(string s) { foreach (char c in s) if (!System.Uri.IsHexDigit(c)) return false; return true; }

	public static string EncodeAlpha(float a) { return Mathf.Clamp(Mathf.RoundToInt(a * 255f), 0, 255).ToString("X2"); }
}

// NGUI's clock that ignores the time scale.
public static class RealTime
{
	public static float time { get { return Time.unscaledTime; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
	public static float GMBKMAFPBDP { get { return deltaTime; } }
}
