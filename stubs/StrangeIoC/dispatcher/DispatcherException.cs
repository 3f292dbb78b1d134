// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using System;

namespace strange.extensions.dispatcher
{
	/// <summary>Thrown for an event without a type (null): events are keyed by their type.</summary>
	public class DispatcherException : Exception
	{
		public DispatcherException(string message) : base(message)
		{
		}
	}
}
