// Stand-in for the Unity engine: the immediate-mode GUI. Nothing is drawn; controls return their value unchanged
// unless the host handed in a click (by the control's text) or a slider value for the next OnGUI pass.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle { }

	public static class GUI
	{
		internal static readonly HashSet<string> clicks = new HashSet<string>();
		internal static float? slider;
		/// <summary>This pass's DrawTexture calls.</summary>
		internal static readonly List<(Rect position, Texture image)> textures = new List<(Rect, Texture)>();

		public static bool changed { get; set; }

		internal static void BeginPass() { changed = false; textures.Clear(); }
		internal static void EndPass() { clicks.Clear(); slider = null; }

		internal static bool Clicked(string text)
		{
			if (text == null || !clicks.Contains(text)) return false;
			changed = true;
			return true;
		}

		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
		public static void Box(Rect position, string text, GUIStyle style) { }
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void DrawTexture(Rect position, Texture image) { textures.Add((position, image)); }
		public static bool Button(Rect position, string text) { return Clicked(text); }
		public static bool Toggle(Rect position, bool value, string text) { return Clicked(text) ? !value : value; }

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (slider == null) return value;
			float result = Mathf.Clamp(slider.Value, System.Math.Min(leftValue, rightValue), System.Math.Max(leftValue, rightValue));
			if (result != value) changed = true;
			return result;
		}
	}

	public static class GUILayout
	{
		public static bool Button(string text) { return GUI.Clicked(text); }
	}

	public static partial class Host
	{
		/// <summary>The next OnGUI pass clicks every button and toggle with this text.</summary>
		public static void ClickGUI(string text) { GUI.clicks.Add(text); }
		/// <summary>The next OnGUI pass's sliders return this value (within their range).</summary>
		public static void SetGUISlider(float value) { GUI.slider = value; }
	}
}
