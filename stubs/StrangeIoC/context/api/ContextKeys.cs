// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
namespace strange.extensions.context.api
{
	/// <summary>Names of the context's own bindings.</summary>
	public enum ContextKeys
	{
		/// <summary>The GameObject of the context view.</summary>
		CONTEXT_VIEW,

		/// <summary>The context dispatcher: one for the whole context; it also triggers the commands.</summary>
		CONTEXT_DISPATCHER
	}

	public enum ContextEvent
	{
		/// <summary>Dispatched on the context dispatcher once the context has registered its views.</summary>
		START
	}
}
