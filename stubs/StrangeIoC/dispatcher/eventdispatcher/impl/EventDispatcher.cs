// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.dispatcher.eventdispatcher.impl
{
	/// <summary>
	/// Calls the listeners of an event type in the order they were added (a listener that is already
	/// there is not added twice). Dispatch works on a copy of the list, so a listener may remove itself.
	/// The context's dispatcher first triggers the commands bound to the event.
	/// </summary>
	public class EventDispatcher : IEventDispatcher
	{
		private readonly Dictionary<object, List<Delegate>> listeners = new Dictionary<object, List<Delegate>>();

		internal ITriggerable triggerable;

		public void AddListener(object evt, EventCallback callback)
		{
			Add(evt, callback);
		}

		public void AddListener(object evt, EmptyCallback callback)
		{
			Add(evt, callback);
		}

		public void RemoveListener(object evt, EventCallback callback)
		{
			Remove(evt, callback);
		}

		public void RemoveListener(object evt, EmptyCallback callback)
		{
			Remove(evt, callback);
		}

		public void Dispatch(object eventType)
		{
			Dispatch(eventType, null);
		}

		public void Dispatch(object eventType, object data)
		{
			IEvent evt = new DispatchedEvent(data);
			if (triggerable != null)
			{
				triggerable.Trigger(eventType, evt);
			}
			List<Delegate> list;
			if (!listeners.TryGetValue(eventType, out list))
			{
				return;
			}
			foreach (Delegate callback in list.ToArray())
			{
				EventCallback eventCallback = callback as EventCallback;
				if (eventCallback != null)
				{
					eventCallback(evt);
				}
				else
				{
					((EmptyCallback)callback)();
				}
			}
		}

		private void Add(object evt, Delegate callback)
		{
			List<Delegate> list;
			if (!listeners.TryGetValue(evt, out list))
			{
				list = new List<Delegate>();
				listeners[evt] = list;
			}
			if (!list.Contains(callback))
			{
				list.Add(callback);
			}
		}

		private void Remove(object evt, Delegate callback)
		{
			List<Delegate> list;
			if (listeners.TryGetValue(evt, out list))
			{
				list.Remove(callback);
			}
		}
	}

	public class DispatchedEvent : IEvent
	{
		public DispatchedEvent(object data)
		{
			this.data = data;
		}

		public object data { get; private set; }
	}
}
