// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
	/// <summary>
	/// Added by the context as a component on its view's object, injected (its [Inject] property of the
	/// view's type gets the view), then OnRegister(). No mediated view is ever destroyed, so OnRemove(),
	/// which the project's mediators override, is never called.
	/// </summary>
	public class Mediator : MonoBehaviour
	{
		public virtual void OnRegister()
		{
		}

		public virtual void OnRemove()
		{
		}
	}

	/// <summary>A mediator that talks to the rest of the application on the context dispatcher.</summary>
	public class EventMediator : Mediator
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
	}
}
