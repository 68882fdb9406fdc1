// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUILayout and their types). It draws
// nothing: each pass records its windows, labels, textures and buttons as lines of text, and a
// button pressed by the player (GUI.Press) answers true in the next pass, if it is enabled.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = string.Empty;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { name = other.name; }
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle { name = "box" };
	}

	public class GUIContent
	{
		public string text = string.Empty;
		public Texture image;
		public GUIContent(string text) { this.text = text ?? string.Empty; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text ?? string.Empty; this.image = image; }
	}

	public class GUILayoutOption { }

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public static class GUIUtility
	{
		/// <summary>
		/// A plain field that nothing in this stub sets; in Unity it holds the control the mouse is
		/// pressing.
		/// </summary>
		public static int hotControl;
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static bool enabled = true;
		public static GUISkin skin;
		static List<string> lines = new List<string>();
		static List<string> last = new List<string>();
		static int depth;
		static string press;

		/// <summary>What the last pass drew, one line each.</summary>
		public static IList<string> lastPass { get { return last; } }

		/// <summary>Presses, in the next pass, the first enabled button whose text or image name is label.</summary>
		public static void Press(string label) { press = label; }

		internal static void BeginPass()
		{
			lines = new List<string>();
			depth = 0;
			enabled = true;
		}

		internal static void EndPass()
		{
			last = lines;
			if (press != null) Console.WriteLine("No enabled button " + press);
			press = null;
		}

		static void Record(string line) { lines.Add(new string(' ', depth * 2) + line); }

		static string Describe(GUIContent content)
		{
			string s = content.text != string.Empty ? "\"" + content.text.Replace("\n", "\\n") + "\"" : string.Empty;
			if (content.image) s += (s != string.Empty ? " " : string.Empty) + "[" + content.image.name + "]";
			return s != string.Empty ? s : "\"\"";
		}

		internal static void Label(GUIContent content) { Record("label " + Describe(content)); }

		internal static bool Control(string kind, GUIContent content)
		{
			bool hit = enabled && press != null && (content.text == press || (content.image && content.image.name == press));
			if (hit) press = null;
			Record(kind + " " + Describe(content) + (enabled ? string.Empty : " (disabled)"));
			return hit;
		}

		/// <summary>
		/// The rect comes back unchanged, so a window never moves; Unity returns the rect as the
		/// user dragged it.
		/// </summary>
		internal static Rect Window(Rect rect, WindowFunction func, int id, GUIContent title)
		{
			Record("window " + Describe(title));
			depth++;
			try { func(id); }
			finally { depth--; }
			return rect;
		}

		public static bool Button(Rect rect, string text) { return Control("button", new GUIContent(text)); }
		public static bool Button(Rect rect, string text, GUIStyle style) { return Control("button", new GUIContent(text)); }
		public static bool Button(Rect rect, Texture image, GUIStyle style) { return Control("button", new GUIContent(image)); }
		public static void Label(Rect rect, string text, GUIStyle style) { Label(new GUIContent(text)); }
		public static void DrawTexture(Rect rect, Texture image) { Record("texture [" + image.name + "] " + rect.width + "x" + rect.height); }
		public static void DrawTexture(Rect rect, Texture image, ScaleMode mode) { DrawTexture(rect, image); }
		/// <summary>
		/// ScrollTo, DragWindow and FocusWindow do nothing in this stub; in Unity they scroll, make
		/// a window draggable and focus it.
		/// </summary>
		public static void ScrollTo(Rect rect) { }
		public static void DragWindow() { }
		public static void FocusWindow(int id) { }
	}

	public static class GUILayout
	{
		/// <summary>
		/// The size is dropped; in Unity the option sets the control's width or height.
		/// </summary>
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }

		public static Rect Window(int id, Rect rect, GUI.WindowFunction func, string title, params GUILayoutOption[] options) { return GUI.Window(rect, func, id, new GUIContent(title)); }
		public static Rect Window(int id, Rect rect, GUI.WindowFunction func, GUIContent title, params GUILayoutOption[] options) { return GUI.Window(rect, func, id, title); }

		public static void Label(string text, params GUILayoutOption[] options) { GUI.Label(new GUIContent(text)); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Label(new GUIContent(text)); }
		public static void Label(Texture image, params GUILayoutOption[] options) { GUI.Label(new GUIContent(image)); }
		public static void Label(Texture image, GUIStyle style, params GUILayoutOption[] options) { GUI.Label(new GUIContent(image)); }
		public static void Label(GUIContent content, params GUILayoutOption[] options) { GUI.Label(content); }
		public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { GUI.Label(content); }

		public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Control("button", new GUIContent(text)); }
		public static bool Button(Texture image, params GUILayoutOption[] options) { return GUI.Control("button", new GUIContent(image)); }
		public static bool Button(GUIContent content, params GUILayoutOption[] options) { return GUI.Control("button", content); }
		public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { return GUI.Control("button", content); }

		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return GUI.Control("toggle", new GUIContent(text)) ? !value : value; }
		/// <summary>
		/// The text is shown as a label and returned as given; Unity's TextArea returns what the
		/// user typed.
		/// </summary>
		public static string TextArea(string text, params GUILayoutOption[] options) { GUI.Label(new GUIContent(text)); return text; }

		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		/// <summary>
		/// The scroll position comes back unchanged; Unity returns it as the user scrolled.
		/// </summary>
		public static Vector2 BeginScrollView(Vector2 scroll, params GUILayoutOption[] options) { return scroll; }
		public static Vector2 BeginScrollView(Vector2 scroll, bool horizontal, bool vertical, params GUILayoutOption[] options) { return scroll; }
		public static void EndScrollView() { }
		public static void BeginArea(Rect rect) { }
		public static void EndArea() { }
		public static void FlexibleSpace() { }
		public static void Space(float pixels) { }
	}
}
