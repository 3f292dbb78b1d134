// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using System;

namespace strange.extensions.dispatcher
{
	/// <summary>
	/// Two project files `using` this namespace but use nothing from it: this exception, never thrown,
	/// only makes the namespace exist.
	/// </summary>
	public class DispatcherException : Exception
	{
	}
}
