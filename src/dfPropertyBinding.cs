/*
 * Contracts for components that can bind and unbind data, and for values that report their current
 * state and whether it changed.
 */
using System;

using UnityEngine;

using PropertyChangeCallback = System.Action<object, System.Reflection.PropertyInfo, System.Reflection.PropertyInfo>;

public interface IDataBindingComponent
{

	bool IsBound { get; }
	void Bind();
	void Unbind();

}

public interface IObservableValue
{

	object Value { get; }

	bool HasChanged { get; }

}
