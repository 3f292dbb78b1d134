// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using UnityEngine;

namespace strange.extensions.context.impl
{
	/// <summary>
	/// The component that holds a context (its subclass creates it in Awake); the views below its object
	/// register with that context.
	/// </summary>
	public class ContextView : MonoBehaviour
	{
		public Context context { get; set; }
	}
}
