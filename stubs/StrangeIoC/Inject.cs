// Part of the replacement for StrangeIoC: written from how the Kast configurator calls it.
using System;

/// <summary>
/// Marks a property to be filled by the injection binder: <c>[Inject]</c> takes the unnamed binding of
/// the property's type, <c>[Inject(name)]</c> the binding with that name (e.g. ContextKeys.CONTEXT_VIEW).
/// </summary>
[AttributeUsage(AttributeTargets.Property, Inherited = true)]
public class Inject : Attribute
{
	public Inject()
	{
	}

	public Inject(object name)
	{
		this.name = name;
	}

	public object name { get; private set; }
}
