// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using UnityEngine;

namespace strange.extensions.context.impl
{
	/// <summary>The component that holds a context; the views below its object register with that context.</summary>
	public class ContextView : MonoBehaviour
	{
		public Context context { get; set; }

		protected virtual void OnDestroy()
		{
			if (context != null)
			{
				context.OnRemove();
			}
		}
	}
}
