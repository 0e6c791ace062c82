// Stand-in for the Unity engine, which cannot run here: the immediate GUI, which records what each
// frame drew instead of drawing it, and the engine's smaller services.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		// What this frame's OnGUI calls drew, in order: "Texture" or "Button", where, and the
		// texture shown (the style, for a button with text).
		public static readonly List<(string kind, Rect rect, object content)> drawn = new List<(string, Rect, object)>();

		public static void DrawTexture (Rect position, Texture image)
		{
			drawn.Add(("Texture", position, image));
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			return Press(position, style);
		}

		public static bool Button (Rect position, Texture image, GUIStyle style)
		{
			return Press(position, image);
		}

		// True when the click the host queued falls inside the button, which uses the click up.
		static bool Press (Rect position, object content)
		{
			drawn.Add(("Button", position, content));
			if (Engine.click == null || !position.Contains(Engine.click.Value))
				return false;
			Engine.click = null;
			return true;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		internal bool Contains (Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			return string.Format("(x:{0:F0}, y:{1:F0}, width:{2:F0}, height:{3:F0})", x, y, width, height);
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GUIStyle
	{
		public string name;
	}

	public class Texture : Object
	{
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color red { get { return new Color { r = 1, a = 1 }; } }
		public static Color green { get { return new Color { g = 1, a = 1 }; } }
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0 }

	// No device: the activity indicator is only recorded.
	public static class Handheld
	{
		public static AndroidActivityIndicatorStyle style = AndroidActivityIndicatorStyle.DontShow;
		public static bool indicatorStarted;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
			Handheld.style = style;
		}

		public static void StartActivityIndicator ()
		{
			indicatorStarted = true;
		}
	}

	// Nothing is drawn here.
	public static class Debug
	{
		public static void DrawLine (Vector3 start, Vector3 end, Color color)
		{
		}

		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	// No assets here.
	public static class Resources
	{
		public static Object Load (string path, Type systemTypeInstance)
		{
			return null;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}
}
