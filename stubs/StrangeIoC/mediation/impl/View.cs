// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
	/// <summary>
	/// A view registers with its context in Awake or Start (whichever comes first): it is injected and,
	/// if its type is bound to a mediator, gets that mediator. Its context is the one of the first
	/// ContextView among its object and parents; when there is none, the first context.
	/// </summary>
	public class View : MonoBehaviour
	{
		internal bool registeredWithContext;

		protected virtual void Awake()
		{
			RegisterWithContext();
		}

		protected virtual void Start()
		{
			RegisterWithContext();
		}

		private void RegisterWithContext()
		{
			if (registeredWithContext)
			{
				return;
			}
			Context found = FindContext();
			if (found != null)
			{
				found.AddView(this);
			}
		}

		private Context FindContext()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				ContextView contextView = t.GetComponent<ContextView>();
				if (contextView != null)
				{
					// null while that context has not been created yet: it registers its views when it starts
					return contextView.context;
				}
			}
			return Context.firstContext;
		}
	}

	/// <summary>A view with its own local dispatcher.</summary>
	public class EventView : View
	{
		[Inject]
		public IEventDispatcher dispatcher { get; set; }
	}
}
