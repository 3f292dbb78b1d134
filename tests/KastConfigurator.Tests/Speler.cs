using System.Collections.Generic;
using System.Linq;
using strange.extensions.context.impl;
using kastconfigurator.player;
using UnityEngine;

namespace kastconfigurator.Tests
{
	// The configurator as the player runs it: the player's scene, its commands, and the context's singletons.
	public class Speler
	{
		public Speler()
		{
			Program.Start();
		}

		public T Get<T>()
		{
			// Resolves from the injection binder of the root's context, so the test sees the same
			// singletons the commands use.
			return ((MVCSContext)GameObject.Find("ViewGO").GetComponent<KastConfiguratorProjectRoot>().context).injectionBinder.GetInstance<T>();
		}

		public Speler Doe(params string[] commands)
		{
			foreach (string command in commands)
			{
				Program.Run(command);
			}
			return this;
		}

		public string Tekst(string path)
		{
			return GameObject.Find(path).GetComponentInChildren<TextMesh>().text;
		}

		// the IMGUI controls of the last frame: all, or those of one kind (Label, Box, Button, TextField)
		public static List<GuiControl> Gui(string kind = null)
		{
			return EngineHost.GuiControls.Where(c => kind == null || c.Kind == kind).ToList();
		}

		public static List<string> GuiTeksten(string kind = null)
		{
			return Gui(kind).Select(c => c.Text).ToList();
		}

		// clicks the list's edit button of the group that holds the line with this text
		public Speler KlikLijstKnop(string regel)
		{
			// IMGUI y grows downward: the last button at or above the label's y is the one heading
			// its group.
			float y = Gui("Label").First(c => c.Text == regel).Rect.y;
			Rect knop = Gui("Button").Last(c => c.Rect.y <= y).Rect;
			// The 24 offset clicks inside the button rather than on its corner.
			return Doe("gui " + (knop.x + 24) + " " + (knop.y + 24), "wait 1");
		}
	}
}
