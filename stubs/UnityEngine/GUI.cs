// Stand-in for Unity's immediate-mode GUI: nothing is rendered. Each call records what it draws
// in GUI.drawn for the example to print, and the buttons answer the stand-in pointer, mapped back
// through GUI.matrix.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			fontSize = other.fontSize;
			font = other.font;
			normal.textColor = other.normal.textColor;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		public static GUISkin skin = new GUISkin();
		// What OnGUI drew in the last frame.
		public static List<string> drawn = new List<string>();
		// The first button that takes a tap uses it up for the rest of the frame.
		static bool used;

		internal static void Begin()
		{
			drawn.Clear();
			used = false;
		}

		static bool Under(Rect position) => position.Contains(new Vector3(Input.x / matrix.m00, Input.y / matrix.m11, 0));

		public static void DrawTexture(Rect position, Texture image) => drawn.Add("texture " + image.name + " " + position);

		public static void Label(Rect position, string text, GUIStyle style) => drawn.Add("label \"" + text + "\" " + position);

		// True in the frame that a tap is released inside it.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			drawn.Add("button " + style.name + " " + position);
			return !used && Input.released && Under(position) && (used = true);
		}

		// True while the pointer is held inside it.
		public static bool RepeatButton(Rect position, string text, GUIStyle style)
		{
			drawn.Add("repeat button " + style.name + " " + position);
			return Input.held && Under(position);
		}
	}
}
