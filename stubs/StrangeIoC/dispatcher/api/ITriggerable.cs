// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.dispatcher.api
{
	/// <summary>Something a dispatcher triggers before its listeners (the context dispatcher: the command binder).</summary>
	public interface ITriggerable
	{
		void Trigger(object eventType, IEvent evt);
	}
}
