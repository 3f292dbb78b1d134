// Part of the stand-in for the Unity engine: the immediate-mode GUI, which records what each OnGUI pass draws.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
	}

	public sealed class GUISettings
	{
		public Color cursorColor = Color.black;
		public Color selectionColor = new Color(0.5f, 0.5f, 1, 1);
		public bool doubleClickSelectsWord = true;
		public bool tripleClickSelectsLine = true;
		public float cursorFlashSpeed = -1;
	}

	public sealed class GUISkin : Object
	{
		readonly GUISettings guiSettings = new GUISettings();

		public GUISettings settings { get { return guiSettings; } }
	}

	// One control drawn in an OnGUI pass (a host type; Unity does not have it): kind, screen rect, text.
	public sealed class GuiControl
	{
		public string Kind;
		public Rect Rect;
		public string Text;
	}

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin currentSkin = defaultSkin;
		internal static readonly List<GuiControl> drawn = new List<GuiControl>();
		internal static Vector2? pendingClick;
		internal static string typed = string.Empty;
		internal static string focused;
		static string nextControlName;
		static int unnamedFields;
		static readonly Stack<Rect> scrollViews = new Stack<Rect>();
		static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		public static GUISkin skin { get { return currentSkin; } set { currentSkin = value ?? defaultSkin; } }

		internal static void BeginPass()
		{
			drawn.Clear();
			scrollViews.Clear();
			offsets.Clear();
			unnamedFields = 0;
			nextControlName = null;
		}

		internal static void BeginCall()
		{
			currentSkin = defaultSkin;
			scrollViews.Clear();
			offsets.Clear();
		}

		internal static void EndPass()
		{
			pendingClick = null;
			typed = string.Empty;
		}

		internal static void ResetAll()
		{
			BeginPass();
			EndPass();
			focused = null;
			currentSkin = defaultSkin;
		}

		static Rect ToScreen(Rect r)
		{
			Vector2 o = offsets.Count > 0 ? offsets.Peek() : Vector2.zero;
			return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
		}

		static bool TakeClick(Rect screenRect)
		{
			if (pendingClick == null)
				return false;
			Vector2 p = pendingClick.Value;
			foreach (Rect clip in scrollViews)
			{
				if (!clip.Contains(p))
					return false;
			}
			if (!screenRect.Contains(p))
				return false;
			pendingClick = null;
			return true;
		}

		static Rect Record(string kind, Rect position, string text)
		{
			Rect r = ToScreen(position);
			drawn.Add(new GuiControl { Kind = kind, Rect = r, Text = text });
			return r;
		}

		/// <summary>
		/// The style is ignored here, whereas Unity draws with it; this stub only records the
		/// control's kind, screen rect and text.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Record("Label", position, text);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Record("Box", position, text);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return TakeClick(Record("Button", position, text));
		}

		public static void SetNextControlName(string name)
		{
			nextControlName = name;
		}

		public static void FocusControl(string name)
		{
			focused = name;
		}

		/// <summary>
		/// Unlike Unity's field, this one has no cursor and no deletion: text typed by the host is
		/// only appended at the end, then cut to maxLength, and the style is ignored.
		/// </summary>
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			string key = nextControlName ?? "#" + unnamedFields;
			nextControlName = null;
			unnamedFields++;
			Rect r = ToScreen(position);
			if (TakeClick(r))
				focused = key;
			string result = text ?? string.Empty;
			if (focused == key && typed.Length > 0)
			{
				result += typed;
				typed = string.Empty;
			}
			if (maxLength >= 0 && result.Length > maxLength)
				result = result.Substring(0, maxLength);
			drawn.Add(new GuiControl { Kind = "TextField", Rect = r, Text = result });
			return result;
		}

		/// <summary>
		/// The viewRect is ignored, and the scroll position comes back unchanged, whereas Unity
		/// returns the position the user scrolled to.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			Rect screen = ToScreen(position);
			scrollViews.Push(screen);
			offsets.Push(new Vector2(screen.x - scrollPosition.x, screen.y - scrollPosition.y));
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			if (offsets.Count > 0)
			{
				offsets.Pop();
				scrollViews.Pop();
			}
		}
	}
}
