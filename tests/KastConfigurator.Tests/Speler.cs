using strange.extensions.context.impl;
using kastconfigurator.player;
using UnityEngine;

namespace kastconfigurator.Tests
{
	// The configurator as the player runs it: the player's scene, its commands, and the context's singletons.
	public class Speler
	{
		public readonly GameObject root;

		public Speler()
		{
			root = KastScene.Build();
			EngineHost.RunFrame();
		}

		public T Get<T>()
		{
			return ((MVCSContext)root.GetComponent<KastConfiguratorProjectRoot>().context).injectionBinder.GetInstance<T>();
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
	}
}
