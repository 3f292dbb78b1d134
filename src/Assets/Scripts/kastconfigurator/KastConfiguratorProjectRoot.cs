using strange.extensions.context.impl;

namespace kastconfigurator
{
	/// <summary>
	/// On the context view object (ViewGO): creates and starts the context. Commands and services also
	/// run their coroutines on it.
	/// </summary>
	public class KastConfiguratorProjectRoot : ContextView
	{
		void Awake()
		{
			context = new KastConfiguratorContext(this);
			context.Start();
		}
	}
}
