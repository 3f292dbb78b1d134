// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector.impl;

namespace strange.extensions.command.impl
{
	/// <summary>
	/// <c>Bind(evt).To&lt;A&gt;().To&lt;B&gt;().Once()</c>: on each trigger of evt a new A, then a new B,
	/// each injected, given the event and executed; Once() unbinds after the first trigger.
	/// Commands are not pooled.
	/// </summary>
	public class CommandBinder : ITriggerable
	{
		private readonly InjectionBinder injectionBinder;
		private readonly Dictionary<object, CommandBinding> bindings = new Dictionary<object, CommandBinding>();
		private readonly HashSet<Command> retainedCommands = new HashSet<Command>();

		public CommandBinder(InjectionBinder injectionBinder)
		{
			this.injectionBinder = injectionBinder;
		}

		public CommandBinding Bind(object evt)
		{
			CommandBinding binding;
			if (!bindings.TryGetValue(evt, out binding))
			{
				binding = new CommandBinding();
				bindings[evt] = binding;
			}
			return binding;
		}

		public void Unbind(object evt)
		{
			bindings.Remove(evt);
		}

		public void Trigger(object eventType, IEvent evt)
		{
			CommandBinding binding;
			if (!bindings.TryGetValue(eventType, out binding))
			{
				return;
			}
			if (binding.once)
			{
				Unbind(eventType);
			}
			foreach (Type commandType in binding.commands.ToArray())
			{
				Command command = (Command)Activator.CreateInstance(commandType);
				command.commandBinder = this;
				EventCommand eventCommand = command as EventCommand;
				if (eventCommand != null)
				{
					eventCommand.evt = evt;
				}
				injectionBinder.Inject(command);
				command.Execute();
			}
		}

		internal void Keep(Command command)
		{
			retainedCommands.Add(command);
		}

		internal void Forget(Command command)
		{
			retainedCommands.Remove(command);
		}
	}

	public class CommandBinding
	{
		internal readonly List<Type> commands = new List<Type>();
		internal bool once;

		public CommandBinding To<T>() where T : Command
		{
			commands.Add(typeof(T));
			return this;
		}

		public CommandBinding Once()
		{
			once = true;
			return this;
		}
	}
}
