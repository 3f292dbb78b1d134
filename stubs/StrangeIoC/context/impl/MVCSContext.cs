// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using System;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.impl
{
	/// <summary>
	/// The context with its binders. Before mapBindings() it binds the context dispatcher (named
	/// CONTEXT_DISPATCHER, one instance, triggers the commands), the context view's GameObject (named
	/// CONTEXT_VIEW) and an unnamed IEventDispatcher: a new EventDispatcher per injection.
	/// postBindings() registers every view under the context view, inactive ones too; Launch() then
	/// dispatches ContextEvent.START.
	/// </summary>
	public class MVCSContext : Context
	{
		private readonly EventDispatcher contextDispatcher;

		public MVCSContext(MonoBehaviour view) : base(view)
		{
			injectionBinder = new InjectionBinder();
			commandBinder = new CommandBinder(injectionBinder);
			mediationBinder = new MediationBinder();
			contextDispatcher = new EventDispatcher();
			contextDispatcher.triggerable = commandBinder;

			injectionBinder.Bind<IEventDispatcher>().ToValue(contextDispatcher).ToName(ContextKeys.CONTEXT_DISPATCHER);
			injectionBinder.Bind<GameObject>().ToValue(view.gameObject).ToName(ContextKeys.CONTEXT_VIEW);
			injectionBinder.Bind<IEventDispatcher>().To<EventDispatcher>();
		}

		public InjectionBinder injectionBinder { get; private set; }

		public CommandBinder commandBinder { get; private set; }

		public MediationBinder mediationBinder { get; private set; }

		protected override void postBindings()
		{
			foreach (View view in contextView.gameObject.GetComponentsInChildren<View>(true))
			{
				AddView(view);
			}
		}

		public override void Launch()
		{
			contextDispatcher.Dispatch(ContextEvent.START);
		}

		/// <summary>
		/// Registers a view once: first the views below it (inactive ones too), then the view is injected,
		/// then, if its type is bound, its mediator is added to its object, injected and registered.
		/// </summary>
		public override void AddView(View view)
		{
			if (view.registeredWithContext)
			{
				return;
			}
			view.registeredWithContext = true;
			foreach (View child in view.gameObject.GetComponentsInChildren<View>(true))
			{
				AddView(child);
			}
			injectionBinder.Inject(view);
			Type mediatorType = mediationBinder.GetMediatorType(view.GetType());
			if (mediatorType != null)
			{
				Mediator mediator = (Mediator)view.gameObject.AddComponent(mediatorType);
				injectionBinder.Inject(mediator, view);
				mediator.OnRegister();
			}
		}
	}
}
