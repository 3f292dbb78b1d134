// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using System;
using System.Collections.Generic;
using System.Reflection;
using strange.extensions.mediation.impl;

namespace strange.extensions.injector.impl
{
	/// <summary>
	/// Maps a type (and optionally a name) to what is injected for it:
	/// <c>Bind&lt;T&gt;().To&lt;C&gt;()</c> a new C per injection, <c>.ToSingleton()</c> one shared C,
	/// <c>.ToValue(obj)</c> that object, <c>.ToName(name)</c> only for <c>[Inject(name)]</c>.
	/// A later binding of the same type and name replaces an earlier one.
	/// </summary>
	public class InjectionBinder
	{
		private readonly List<InjectionBinding> bindings = new List<InjectionBinding>();

		public InjectionBinding Bind<T>()
		{
			InjectionBinding binding = new InjectionBinding(typeof(T));
			bindings.Add(binding);
			return binding;
		}

		public T GetInstance<T>()
		{
			return (T)GetInstance(typeof(T), null);
		}

		public object GetInstance(Type type, object name)
		{
			for (int i = bindings.Count - 1; i >= 0; i--)
			{
				InjectionBinding binding = bindings[i];
				if (binding.type == type && Equals(binding.name, name))
				{
					return binding.GetInstance(this);
				}
			}
			throw new InvalidOperationException("InjectionBinder: no binding for " + type.FullName + (name == null ? "" : " named " + name));
		}

		/// <summary>Fills every [Inject] property of the target, those of its base classes and private setters included.</summary>
		public void Inject(object target)
		{
			Inject(target, null);
		}

		/// <summary>As Inject(target); a property whose type is a View that <paramref name="view"/> is, gets that view (a mediator's <c>view</c>).</summary>
		internal void Inject(object target, View view)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (PropertyInfo property in t.GetProperties(flags))
				{
					Inject attribute = (Inject)Attribute.GetCustomAttribute(property, typeof(Inject), true);
					if (attribute == null)
					{
						continue;
					}
					MethodInfo setter = property.GetSetMethod(true);
					if (setter == null)
					{
						throw new InvalidOperationException("InjectionBinder: [Inject] property " + t.Name + "." + property.Name + " has no setter");
					}
					object value;
					if (view != null && attribute.name == null && typeof(View).IsAssignableFrom(property.PropertyType) && property.PropertyType.IsInstanceOfType(view))
					{
						value = view;
					}
					else
					{
						value = GetInstance(property.PropertyType, attribute.name);
					}
					setter.Invoke(target, new object[] { value });
				}
			}
		}
	}

	public class InjectionBinding
	{
		private Type concreteType;
		private bool isSingleton;
		private bool hasValue;
		private object value;

		internal InjectionBinding(Type type)
		{
			this.type = type;
		}

		public Type type { get; private set; }

		public object name { get; private set; }

		public InjectionBinding To<C>()
		{
			concreteType = typeof(C);
			return this;
		}

		public InjectionBinding ToSingleton()
		{
			isSingleton = true;
			return this;
		}

		public InjectionBinding ToValue(object o)
		{
			hasValue = true;
			value = o;
			return this;
		}

		public InjectionBinding ToName(object n)
		{
			name = n;
			return this;
		}

		internal object GetInstance(InjectionBinder binder)
		{
			if (hasValue)
			{
				return value;
			}
			object instance = Activator.CreateInstance(concreteType ?? type, true);
			if (isSingleton)
			{
				// kept before it is injected, so that it is created and injected only once
				hasValue = true;
				value = instance;
			}
			binder.Inject(instance);
			return instance;
		}
	}
}
