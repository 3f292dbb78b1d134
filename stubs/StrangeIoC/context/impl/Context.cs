// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.impl
{
	/// <summary>Start(): mapBindings(), then postBindings(), then Launch().</summary>
	public abstract class Context
	{
		private static Context first;

		/// <summary>
		/// Never calls Start(); StrangeIoC's Context by default starts itself from its constructor.
		/// </summary>
		protected Context(MonoBehaviour view)
		{
			contextView = view;
			if (firstContext == null)
			{
				first = this;
			}
		}

		/// <summary>
		/// The first context created that is still there (its context view not destroyed):
		/// views without a context view above them use it.
		/// </summary>
		public static Context firstContext
		{
			get
			{
				if (first != null && first.contextView == null)
				{
					first = null;
				}
				return first;
			}
		}

		public MonoBehaviour contextView { get; private set; }

		public virtual void Start()
		{
			mapBindings();
			postBindings();
			Launch();
		}

		protected virtual void mapBindings()
		{
		}

		protected virtual void postBindings()
		{
		}

		public virtual void Launch()
		{
		}

		public abstract void AddView(View view);
	}
}
