/*
 * Provides calculated-value event arguments and the descriptor for dynamic calculated columns.
 * Instead of raising its own event, each DynamicViewCalculatedValueProperty raises the shared
 * DynamicView.CalculatedValuesProperty event. The arguments it passes carry the column's
 * descriptor, so handlers attached to that shared descriptor compute the values of every dynamic
 * calculated column.
 */
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.MetaData;
using Lanlavik.Data.PropertyDescription;

namespace Lanlavik.Windows.Data.PropertyDescription
{
	public class CalculatedValuePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue> : InputPropertyDescriptorEventArgs<TEntity, TEntityView, TPropertyValue>
		where TEntity : class
		where TEntityView : Internal.ViewBase<TEntity>
	{
		private TPropertyValue _calculatedValue;
		private readonly System.Collections.Generic.IEnumerable<string> _dependOnPropertyNames;

		public CalculatedValuePropertyChangedEventArgs(InputPropertyDescriptor<TEntity, TEntityView, TPropertyValue> property, TEntityView entityView, TPropertyValue currentValue, params string[] dependOnPropertyNames)
			: base(property, entityView, currentValue)
		{
			// CalculatedValue starts as the current value, so a handler that leaves it alone
			// returns that value unchanged.
			this._calculatedValue = currentValue;
			// With no dependency names passed, the params array is empty rather than null.
			this._dependOnPropertyNames = dependOnPropertyNames;
		}

		public TPropertyValue CalculatedValue
		{
			get
			{
				return this._calculatedValue;
			}
			set
			{
				this._calculatedValue = value;
			}
		}

		public System.Collections.Generic.IEnumerable<string> DependOnPropertyNames
		{
			get
			{
				return _dependOnPropertyNames;
			}
		}
	}

	public class DynamicViewCalculatedValueProperty : CalculatedValuePropertyDescriptor<DynamicEntity, DynamicView, object>, IDynamicPropertyDescriptor
	{
		/// <summary>
		/// Only the property info's name is used; it becomes the descriptor name.
		/// </summary>
		internal DynamicViewCalculatedValueProperty(DynamicViewCalculatedValuePropertyInfo propertyInfo)
			: base(propertyInfo.Name)
		{
		}

		protected override object OnCalculateValue(DynamicView view)
		{
			// The calculation starts from null; the shared descriptor's handlers supply the actual
			// value.
			CalculatedValuePropertyChangedEventArgs<DynamicEntity, DynamicView, object> args = new CalculatedValuePropertyChangedEventArgs<DynamicEntity, DynamicView, object>(this, view, null);

			DynamicView.CalculatedValuesProperty.OnCalculatedValue(args);

			return args.CalculatedValue;
		}
	}
}
