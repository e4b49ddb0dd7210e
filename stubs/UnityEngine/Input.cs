// Engine stand-in: Input (keys, axes, mouse, touches) as the host sets it for each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32, Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41, Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47, Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57, Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64, LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96, A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109, N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122, Delete = 127, Keypad0 = 256, Keypad1 = 257, Keypad2 = 258, Keypad3 = 259, Keypad4 = 260, Keypad5 = 261, Keypad6 = 262, Keypad7 = 263, Keypad8 = 264, Keypad9 = 265, KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269, KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281, F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293, F13 = 294, F14 = 295, F15 = 296, Numlock = 300, CapsLock = 301, ScrollLock = 302, RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308, RightCommand = 309, LeftCommand = 310, LeftWindows = 311, RightWindows = 312, AltGr = 313, Help = 315, Print = 316, SysReq = 317, Break = 318, Menu = 319, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Mouse3 = 326, Mouse4 = 327, Mouse5 = 328, Mouse6 = 329, JoystickButton0 = 330, JoystickButton1 = 331, JoystickButton2 = 332, JoystickButton3 = 333, JoystickButton4 = 334, JoystickButton5 = 335, JoystickButton6 = 336, JoystickButton7 = 337, JoystickButton8 = 338, JoystickButton9 = 339, JoystickButton10 = 340, JoystickButton11 = 341, JoystickButton12 = 342, JoystickButton13 = 343, JoystickButton14 = 344, JoystickButton15 = 345, JoystickButton16 = 346, JoystickButton17 = 347, JoystickButton18 = 348, JoystickButton19 = 349 }
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 rawPosition { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static partial class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly List<Touch> touchList = new List<Touch>();
		static Vector3 mouse, lastMouse;
		static bool anyDown;

		public static Vector3 mousePosition { get { return mouse; } }
		public static Vector2 mouseScrollDelta { get; internal set; }
		public static bool simulateMouseWithTouches { get; set; } = true;
		public static int touchCount { get { return touchList.Count; } }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static bool anyKeyDown { get { return anyDown; } }
		// The text typed this frame, as the keyboard delivers it ('\b' a backspace).
		public static string inputString { get; private set; } = "";

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

		static readonly Dictionary<string, KeyCode[]> buttons = new Dictionary<string, KeyCode[]>
		{
			{ "Fire1", new[] { KeyCode.Mouse0, KeyCode.LeftControl } }, { "Fire2", new[] { KeyCode.Mouse1, KeyCode.LeftAlt } },
			{ "Fire3", new[] { KeyCode.Mouse2, KeyCode.LeftShift } }, { "Jump", new[] { KeyCode.Space } },
			{ "Submit", new[] { KeyCode.Return, KeyCode.KeypadEnter } }, { "Cancel", new[] { KeyCode.Escape } },
		};
		static bool Button(string name, HashSet<KeyCode> set)
		{
			KeyCode[] keys;
			if (!buttons.TryGetValue(name, out keys)) throw new ArgumentException("Input Button " + name + " is not setup.");
			foreach (KeyCode k in keys) if (set.Contains(k)) return true;
			return false;
		}
		public static bool GetButton(string buttonName) { return Button(buttonName, held); }

		/// <summary>
		/// There is no smoothing here, so the value jumps straight to -1, 0 or 1; Unity's default
		/// keyboard axes ramp toward it by sensitivity and gravity.
		/// </summary>
		public static float GetAxis(string axisName) { return GetAxisRaw(axisName); }
		public static float GetAxisRaw(string axisName)
		{
			switch (axisName)
			{
				case "Horizontal": return (held.Contains(KeyCode.RightArrow) || held.Contains(KeyCode.D) ? 1f : 0f) - (held.Contains(KeyCode.LeftArrow) || held.Contains(KeyCode.A) ? 1f : 0f);
				case "Vertical": return (held.Contains(KeyCode.UpArrow) || held.Contains(KeyCode.W) ? 1f : 0f) - (held.Contains(KeyCode.DownArrow) || held.Contains(KeyCode.S) ? 1f : 0f);
				case "Mouse X": return (mouse.x - lastMouse.x) * 0.1f;
				case "Mouse Y": return (mouse.y - lastMouse.y) * 0.1f;
				case "Mouse ScrollWheel": return mouseScrollDelta.y * 0.1f;
			}
			throw new ArgumentException("Input Axis " + axisName + " is not setup.");
		}

		// Host side: what the player does before the next frame.
		public static void HostPress(KeyCode key) { if (held.Add(key)) { down.Add(key); anyDown = true; } }
		public static void HostRelease(KeyCode key) { if (held.Remove(key)) up.Add(key); }
		public static void HostMouse(Vector3 position) { mouse = position; }
		public static void HostScroll(float delta) { mouseScrollDelta = new Vector2(0f, delta); }
		public static void HostType(string text) { inputString = text; }
		// A finger put down at a point (Began), or moved there (Moved); it is Stationary on the frames it stays still. The first finger is also
		// the mouse, as the device simulates it.
		public static void HostFinger(int id, Vector2 position)
		{
			int i = touchList.FindIndex(t => t.fingerId == id);
			Touch touch = i < 0 ? new Touch { fingerId = id, position = position, rawPosition = position, tapCount = 1, phase = TouchPhase.Began } : touchList[i];
			if (i >= 0 && touch.phase != TouchPhase.Began) touch.phase = TouchPhase.Moved;
			touch.deltaPosition += position - touch.position;
			touch.position = position;
			touch.deltaTime = Time.deltaTime;
			if (i < 0) touchList.Add(touch); else touchList[i] = touch;
			if (!simulateMouseWithTouches || touchList[0].fingerId != id) return;
			HostMouse(position);
			HostPress(KeyCode.Mouse0);
		}
		// The finger lifted: Ended this frame, gone the next.
		public static void HostLift(int id)
		{
			int i = touchList.FindIndex(t => t.fingerId == id);
			if (i < 0) return;
			Touch touch = touchList[i];
			touch.phase = TouchPhase.Ended;
			touchList[i] = touch;
			if (simulateMouseWithTouches && i == 0) HostRelease(KeyCode.Mouse0);
		}
		internal static void EndFrame()
		{
			down.Clear(); up.Clear(); anyDown = false; lastMouse = mouse; mouseScrollDelta = Vector2.zero; inputString = "";
			touchList.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touchList.Count; i++) { Touch t = touchList[i]; t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; touchList[i] = t; }
		}
		internal static void Reset() { held.Clear(); EndFrame(); touchList.Clear(); mouse = lastMouse = Vector3.zero; }
	}
}
