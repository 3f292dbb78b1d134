// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
namespace strange.extensions.dispatcher.api
{
	public interface IDispatcher
	{
		void Dispatch(object eventType);

		void Dispatch(object eventType, object data);
	}
}
