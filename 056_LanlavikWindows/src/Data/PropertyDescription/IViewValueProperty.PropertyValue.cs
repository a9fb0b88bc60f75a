using System;
using System.ComponentModel;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Data.PropertyDescription
{
	using Internal;

	/// <summary>
	/// View Value Property Interface for manipulate a property (INTERNAL)
	/// </summary>
	/// <typeparam name="TPropertyValue">Type of the property value</typeparam>
	internal interface IViewValueProperty<TPropertyValue> : IViewValueProperty, IPropertyDefaultValueProvider<TPropertyValue>,
															IUpdatablePropertyDescriptor<TPropertyValue>
	{
		#region properties

		/// <summary>
		/// Default value of the property when no view-specific value applies.
		/// </summary>
		TPropertyValue DefaultValue { get; }

		/// <summary>
		/// Controls whether a property change notification is raised for this property.
		/// </summary>
		bool NeedRaisePropertyChanged { get; set; }

		#endregion
	}
}
