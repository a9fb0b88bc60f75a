/*
 * Provides the base for read-only property descriptors whose value is produced by event handlers
 * instead of stored data. Handlers subscribe to CalculatedValue through WeakEventHelper, on a
 * ViewEvent created on the first subscription. OnCalculateValue builds arguments holding a default
 * value, raises the event for the view and returns whatever the handlers left in CalculatedValue.
 * DynamicViewInstanceCalculatedValuesProperty is a fixed-name instance whose plain GetValue is
 * unsupported.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{
	public abstract class CalculatedValuePropertyDescriptor<TEntity, TEntityView, TPropertyValue> : ReadOnlyPropertyDescriptor<TEntity, TEntityView, TPropertyValue>, ICalculatedValuePropertyDescriptor
		where TEntity : class
		where TEntityView : ViewBase<TEntity>
	{
		private Internal.ViewEvent<CalculatedValuePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue>> _calculatedValue;

		internal CalculatedValuePropertyDescriptor(string name)
			: base(name)
		{
		}

		public event EventHandler<CalculatedValuePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue>> CalculatedValue
		{
			add
			{
				// The ViewEvent is created lazily with Direct routing, targeting both static and
				// instance-view handlers, and it is stored in the field only if the field was
				// still empty.
				var eventHandler = _calculatedValue;
				if (eventHandler == null)
				{
					eventHandler = new ViewEvent<CalculatedValuePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue>>(RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, this, "CalculatedValue");
				}

				WeakEventHelper.Add(ref eventHandler, value);

				if (_calculatedValue == null) _calculatedValue = eventHandler;
			}

			remove
			{
				// Removal works on the field itself, so a remove before any add has no event to
				// act on.
				WeakEventHelper.Remove(ref _calculatedValue, value);
			}
		}

		object ICalculatedValuePropertyDescriptor.OnCalculateValue(object view)
		{
			return this.OnCalculateValue((TEntityView)view);
		}

		protected virtual object OnCalculateValue(TEntityView view)
		{
			TraceData.EventInvoke_IsNullEvent(_calculatedValue, view, this, "CalculatedValue");

			// If no handler sets CalculatedValue, the result is default(TPropertyValue): null for
			// reference types, or 0 for an int.
			CalculatedValuePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue> args = new CalculatedValuePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue>(this, view, default(TPropertyValue));

			OnCalculatedValue(args);

			return args.CalculatedValue;
		}

		internal void OnCalculatedValue(CalculatedValuePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue> eventArgs)
		{
			// The event is invoked for the view carried by the arguments, so callers must pass
			// arguments built for the target view.
			this.Invoke(ref _calculatedValue, eventArgs.EntityView, eventArgs);
		}
	}

	public sealed class DynamicViewInstanceCalculatedValuesProperty : CalculatedValuePropertyDescriptor<Lanlavik.Data.DynamicEntity, DynamicView, object>
	{
		internal DynamicViewInstanceCalculatedValuesProperty()
			: base("thisCalculedValues")
		{
		}

		protected override object GetValue(DynamicView view)
		{
			throw new NotSupportedException("Use the GetValue(dynamicEntityView, propertyName) method");
		}
	}
}
