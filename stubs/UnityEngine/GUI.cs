// Engine stand-in: the immediate-mode GUI (GUI, GUILayout, GUIStyle); the host clicks a button or toggle by its caption and reads what the last OnGUI pass drew.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }

	public partial class GUIStyle
	{
		public TextAnchor alignment { get; set; }
		public int fontSize { get; set; }
		public static GUIStyle none { get; } = new GUIStyle();
	}

	public sealed partial class GUILayoutOption
	{
		internal readonly string type;
		internal readonly float value;
		internal GUILayoutOption(string type, float value) { this.type = type; this.value = value; }
	}

	public static partial class GUI
	{
		static string hostClick;
		static readonly List<string> captions = new List<string>(), labels = new List<string>();

		// Each frame's OnGUI calls make one pass: what it drew replaces the previous pass's record; an armed click lasts one pass.
		static GUI()
		{
			EngineHost.BeforeFrame += () => { captions.Clear(); labels.Clear(); };
			EngineHost.AfterFrame += () => { hostClick = null; };
		}

		public static Color color { get; set; } = Color.white;

		// Host side: the next OnGUI pass's first button or toggle with this caption (a texture button: the texture's name) is clicked.
		public static void HostClick(string caption) { hostClick = caption; HostClickTaken = false; }
		public static bool HostClickTaken { get; private set; }
		public static IList<string> HostLastCaptions { get { return captions.AsReadOnly(); } }
		public static IList<string> HostLastLabels { get { return labels.AsReadOnly(); } }

		internal static bool Clicked(string caption)
		{
			captions.Add(caption);
			if (hostClick == null || HostClickTaken || caption != hostClick) return false;
			HostClickTaken = true;
			return true;
		}
		internal static bool Toggled(bool value, string caption) { return Clicked(caption) ? !value : value; }
		internal static void Drew(string text) { if (!string.IsNullOrEmpty(text)) labels.Add(text); }
		static string Caption(Texture image) { return image == null ? "" : image.name ?? ""; }

		public static bool Button(Rect position, string text) { return Clicked(text); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Clicked(Caption(image)); }
		public static bool Toggle(Rect position, bool value, string text) { return Toggled(value, text); }
		public static void Label(Rect position, string text) { Drew(text); }
		public static void Label(Rect position, string text, GUIStyle style) { Drew(text); }
		public static string TextField(Rect position, string text) { Drew(text); return text; }
	}

	// Layout groups only nest: the host clicks by caption, so nothing is placed.
	public static partial class GUILayout
	{
		public static GUILayoutOption Width(float width) { return new GUILayoutOption("Width", width); }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }

		public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Clicked(text); }
		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return GUI.Toggled(value, text); }
		public static void Label(string text, params GUILayoutOption[] options) { GUI.Drew(text); }
		public static string TextField(string text, params GUILayoutOption[] options) { GUI.Drew(text); return text; }
		public static string TextArea(string text, params GUILayoutOption[] options) { GUI.Drew(text); return text; }
		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
		{
			return Mathf.Clamp(value, Mathf.Min(leftValue, rightValue), Mathf.Max(leftValue, rightValue));
		}
	}
}
