// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
namespace strange.extensions.signal.impl
{
	/// <summary>
	/// Three project files `using` this namespace but none uses a signal (the project uses events):
	/// this empty class only makes the namespace exist.
	/// </summary>
	public class Signal
	{
	}
}
