// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using strange.extensions.dispatcher.api;

namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public delegate void EventCallback(IEvent evt);

	public delegate void EmptyCallback();

	public interface IEvent
	{
		object data { get; }
	}

	public interface IEventDispatcher : IDispatcher
	{
		void AddListener(object evt, EventCallback callback);

		void AddListener(object evt, EmptyCallback callback);

		void RemoveListener(object evt, EventCallback callback);

		void RemoveListener(object evt, EmptyCallback callback);
	}
}
