// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using System;
using System.Collections.Generic;

namespace strange.extensions.mediation.impl
{
	/// <summary><c>Bind&lt;V&gt;().To&lt;M&gt;()</c>: a view of exactly type V gets a mediator M.</summary>
	public class MediationBinder
	{
		private readonly Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();

		public MediationBinding Bind<V>() where V : View
		{
			MediationBinding binding = new MediationBinding();
			bindings[typeof(V)] = binding;
			return binding;
		}

		internal Type GetMediatorType(Type viewType)
		{
			MediationBinding binding;
			return bindings.TryGetValue(viewType, out binding) ? binding.mediatorType : null;
		}
	}

	public class MediationBinding
	{
		internal Type mediatorType;

		public MediationBinding To<M>() where M : Mediator
		{
			mediatorType = typeof(M);
			return this;
		}
	}
}
