// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using System;

namespace strange.extensions.signal.impl
{
	/// <summary>
	/// Three project files `using` this namespace but none sends a signal (the project uses events):
	/// only this plain signal is given.
	/// </summary>
	public class Signal
	{
		private event Action listeners;

		public void AddListener(Action callback)
		{
			listeners -= callback;
			listeners += callback;
		}

		public void RemoveListener(Action callback)
		{
			listeners -= callback;
		}

		public void Dispatch()
		{
			if (listeners != null)
			{
				listeners();
			}
		}
	}
}
