// The player's part of the Unity player: it builds the scene, runs frames and passes on the user's
// clicks and keys, one command a line from standard input; the web page's printString is a file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace kastconfigurator.player
{
	public static class Program
	{
		/// <summary>
		/// Printed at start and after any command that cannot be parsed.
		/// </summary>
		const string HELP = "commands: click NAME [N] | gui X Y | type TEXT | wait SECONDS | screen | quit";

		public static void Main(string[] args)
		{
			Start();
			Console.WriteLine(HELP);
			string line;
			// ReadLine returns null at the end of input, which ends the player the same way "quit"
			// does.
			while ((line = Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line == "quit")
				{
					break;
				}
				if (line.Length > 0)
				{
					Run(line);
				}
			}
		}

		// the configurator on its intro screen: the scene, the page's ExternalCall, the first frame
		public static void Start()
		{
			KastScene.Build();
			EngineHost.ExternalCallHandler = ExternalCall;
			EngineHost.RunFrame();
		}

		// the page's part of Application.ExternalCall (the project calls only printString): the print window's html to a file
		static void ExternalCall(string functionName, object[] args)
		{
			// The whole html is the first argument; each print overwrites the file in the working
			// directory.
			File.WriteAllText("printString.html", (string)args[0]);
			Console.WriteLine("printString: written to printString.html");
		}

		// one command of the user; every command runs at least one frame
		public static void Run(string line)
		{
			// Only the first space splits, so "type" and "wait" get the rest of the line with its
			// spaces.
			string[] words = line.Split(' ', 2);
			string rest = words.Length > 1 ? words[1] : "";
			switch (words[0])
			{
				case "click":
					// The name ends at the first space; any words after the count are ignored.
					string[] parts = rest.Split(' ');
					int n = 1;
					// A failed parse prints the help instead of clicking with the zeroed count.
					if (parts.Length > 1 && !int.TryParse(parts[1], out n))
					{
						Console.WriteLine(HELP);
						break;
					}
					GameObject go = FindActive(parts[0], n);
					if (go == null)
					{
						Console.WriteLine("no active object " + parts[0] + " (" + n + ")");
					}
					else if (!EngineHost.Click(go))
					{
						Console.WriteLine(parts[0] + " cannot be clicked now");
					}
					break;
				case "gui":
					string[] xy = rest.Split(' ');
					float x, y;
					if (xy.Length < 2 || !Number(xy[0], out x) || !Number(xy[1], out y))
					{
						Console.WriteLine(HELP);
						break;
					}
					EngineHost.ClickGui(x, y);
					break;
				case "type":
					EngineHost.Type(rest);
					break;
				case "wait":
					float seconds;
					if (!Number(rest, out seconds))
					{
						Console.WriteLine(HELP);
						break;
					}
					// wait and screen return because they have already run their frames; every
					// other case, the help included, falls through to the single frame below.
					EngineHost.RunFrames(seconds);
					return;
				case "screen":
					EngineHost.RunFrame();
					Console.Write(ScreenText());
					return;
				default:
					Console.WriteLine(HELP);
					break;
			}
			EngineHost.RunFrame();
		}

		// a number as the user types it
		static bool Number(string text, out float value)
		{
			// Invariant culture, so "0.5" parses on any machine and a comma is never a decimal
			// separator.
			return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		}

		// the n-th active object with that name, or at that path (A/B/C)
		static GameObject FindActive(string nameOrPath, int n)
		{
			string[] path = nameOrPath.Split('/');
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject root in EngineHost.SceneRoots)
			{
				Collect(root.transform, path, found);
			}
			// n counts from 1 in depth-first order from the scene roots; zero, a negative number
			// or one past the count gives null.
			return n > 0 && found.Count >= n ? found[n - 1] : null;
		}

		static void Collect(Transform t, string[] path, List<GameObject> found)
		{
			// An inactive object hides its whole subtree, so nothing under it can be found.
			if (!t.gameObject.activeSelf)
			{
				return;
			}
			if (t.gameObject.name == path[path.Length - 1] && OnPath(t, path))
			{
				found.Add(t.gameObject);
			}
			for (int i = 0; i < t.childCount; i++)
			{
				Collect(t.GetChild(i), path, found);
			}
		}

		/// <summary>
		/// The path must match the nearest ancestors but need not start at a root: "B/C" finds a C
		/// whose parent is B at any depth.
		/// </summary>
		static bool OnPath(Transform t, string[] path)
		{
			for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
			{
				if (t == null || t.gameObject.name != path[i])
				{
					return false;
				}
			}
			return true;
		}

		// what the screen shows: the active objects with their texts, then the IMGUI of the last frame
		static string ScreenText()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject root in EngineHost.SceneRoots)
			{
				Print(root.transform, "", sb);
			}
			foreach (GuiControl c in EngineHost.GuiControls)
			{
				// Rects are rounded to whole pixels, e.g. an x of 12.6 prints as 13.
				sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "[{0} {1:0},{2:0} {3:0}x{4:0}] {5}", c.Kind, c.Rect.x, c.Rect.y, c.Rect.width, c.Rect.height, c.Text));
			}
			return sb.ToString();
		}

		static void Print(Transform t, string indent, StringBuilder sb)
		{
			Renderer renderer = t.GetComponent<Renderer>();
			// A disabled renderer hides the object and all its children; an object without a
			// renderer still prints.
			if (!t.gameObject.activeSelf || (renderer != null && !renderer.enabled))
			{
				return;
			}
			TextMesh text = t.GetComponent<TextMesh>();
			sb.Append(indent).Append(t.gameObject.name);
			if (text != null && !string.IsNullOrEmpty(text.text))
			{
				// Newlines are escaped so that each object stays on one line.
				sb.Append(" \"").Append(text.text.Replace("\n", "\\n")).Append('"');
			}
			ButtonComponent button = t.GetComponent<ButtonComponent>();
			LangButtonComponent langButton = t.GetComponent<LangButtonComponent>();
			SelectorItem item = t.GetComponent<SelectorItem>();
			if ((button != null && button.selected) || (langButton != null && langButton.button_status) || (item != null && item.activeThumb))
			{
				sb.Append(" [selected]");
			}
			UnityEngine.UI.Slider slider = t.GetComponent<UnityEngine.UI.Slider>();
			if (slider != null)
			{
				sb.Append(" value ").Append(slider.value.ToString(CultureInfo.InvariantCulture));
			}
			sb.AppendLine();
			for (int i = 0; i < t.childCount; i++)
			{
				Print(t.GetChild(i), indent + "  ", sb);
			}
		}
	}
}
