// Stand-in for Unity's immediate-mode GUI (UnityEngine): what OnGUI draws in a frame is kept as the texts of
// its labels and boxes and as its buttons (text and place), for the host to show; a button is pressed when
// the host's click of this frame falls in its Rect (top-left origin). As in Unity, OnGUI runs more than once a
// frame: a Layout pass, then the Repaint pass, whose draws are kept and whose buttons take the click. Skins
// and styles are plain data.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum EventType { Layout, Repaint }

	public class Event
	{
		public static Event current = new Event ();
		public EventType type;
	}

	public enum TextAnchor { UpperLeft, MiddleLeft, MiddleCenter, MiddleRight }

	public class RectOffset
	{
		public int top, bottom;
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public RectOffset padding = new RectOffset ();
		public GUIStyleState normal = new GUIStyleState ();
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle (), button = new GUIStyle (), label = new GUIStyle ();
	}

	public static class GUI
	{
		static readonly GUISkin builtIn = new GUISkin ();
		static GUISkin current = builtIn;
		public static readonly List<string> texts = new List<string> ();
		public static readonly List<KeyValuePair<string, Rect>> buttons = new List<KeyValuePair<string, Rect>> ();

		// As in Unity, no skin means the built-in one.
		public static GUISkin skin { get { return current; } set { current = value ?? builtIn; } }

		internal static void Begin ()
		{
			texts.Clear ();
			buttons.Clear ();
		}

		public static void Box (Rect position, string text) { Label (position, text); }

		public static void Label (Rect position, string text)
		{
			if (text != "")
				texts.Add (text);
		}

		/// <summary>
		/// Draws and records nothing, unlike Unity, which draws the image.
		/// </summary>
		public static void DrawTexture (Rect position, Texture image) { }

		public static bool Button (Rect position, Texture image) { return Button (position, image ? image.name : ""); }

		public static bool Button (Rect position, string text)
		{
			buttons.Add (new KeyValuePair<string, Rect> (text, position));
			return Event.current.type == EventType.Repaint && Input.mouseDown && position.Contains (new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}
}
