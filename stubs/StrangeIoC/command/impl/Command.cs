// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.command.impl
{
	/// <summary>
	/// A command: a new instance per dispatch, injected, then Execute(). A command that calls Retain()
	/// stays referenced by the command binder until it calls Release().
	/// </summary>
	public abstract class Command
	{
		internal CommandBinder commandBinder;

		public bool retained { get; private set; }

		public abstract void Execute();

		public virtual void Retain()
		{
			retained = true;
			if (commandBinder != null)
			{
				commandBinder.Keep(this);
			}
		}

		public virtual void Release()
		{
			retained = false;
			if (commandBinder != null)
			{
				commandBinder.Forget(this);
			}
		}
	}

	/// <summary>A command run by an event: <c>evt</c> is that event, <c>dispatcher</c> the context dispatcher.</summary>
	public abstract class EventCommand : Command
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		public IEvent evt { get; set; }
	}
}
