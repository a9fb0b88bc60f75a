/*
 * Describes an editable property and raises its Changing and Changed notifications through lazily
 * created weak view events. OnChanging resets LastCancelValue, lets Changing handlers fill a
 * business result and request a cancel, and wraps both in a PropertyChangingResult; with no
 * subscriber it returns an empty result that does not cancel. OnChanged raises Changed for at most
 * one pass per view at a time and drops nested calls for a view that is already being notified.
 * The argument classes that follow carry an instance property and its view for the
 * set-default-values, validating, validated and initialized notifications, and the validating
 * arguments gather business results by merging.
 */
using System;
using Lanlavik.Data;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Defines a property that can be updated (edited). So you can define a setter, event when trigger and validation.
    /// </summary>
    /// <typeparam name="TEntity">The entity type.</typeparam>
    /// <typeparam name="TEntityView">The view type.</typeparam>
    /// <typeparam name="TPropertyValue">The property type.</typeparam>
    public abstract class UpdatablePropertyDescriptor<TEntity, TEntityView, TPropertyValue> : InputPropertyDescriptor<TEntity, TEntityView, TPropertyValue>, ICancelablePropertyDescriptor, IUpdatablePropertyDescriptorInternal<TPropertyValue>
        where TEntity : class
        where TEntityView : Internal.ViewBase<TEntity>
    {
        /// <summary>
        /// Holds the views for which Changed is being raised right now. A view is added before the
        /// handlers run and removed in finally, so a nested OnChanged for that view does nothing.
        /// </summary>
        private System.Collections.Generic.List<TEntityView> _listOnChanged = new System.Collections.Generic.List<TEntityView>();



        /// <summary>
        /// Only stored and exposed here; no code in this class reads it.
        /// </summary>
        private bool _changeNotificationOnSameValueIsSupported;
        private Internal.ViewEvent<UpdatablePropertyChangingEventArgs<TEntity, TEntityView, TPropertyValue>> _changing;
        private Internal.ViewEvent<UpdatablePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue>> _changed;
        /// <summary>
        /// Holds the CancelValue of the most recent OnChanging on this descriptor, whichever view
        /// it was for, so all views share it.
        /// </summary>
        private bool _lastCancelValue;





        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatablePropertyDescriptor{TEntity" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public UpdatablePropertyDescriptor(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Initializes a descriptor that has no name and is registered nowhere.
        /// </summary>
        protected UpdatablePropertyDescriptor()
        {
        }


        public bool ChangeNotificationOnSameValueIsSupported
        {
            get { return _changeNotificationOnSameValueIsSupported; }
            set { _changeNotificationOnSameValueIsSupported = value; }
        }


        #region IUpdatablePropertyDescriptor<TPropertyValue> Implementation
        #region Property Changing
        public event EventHandler<UpdatablePropertyChangingEventArgs<TEntity, TEntityView, TPropertyValue>> Changing
        {
            add
            {
                // Unlike the read-only descriptor, this event object gets this instance as its
                // owner. It is built on the first subscription and kept only if the field was
                // still null.
                Internal.ViewEvent<UpdatablePropertyChangingEventArgs<TEntity, TEntityView, TPropertyValue>> viewEvent = _changing ?? new Internal.ViewEvent<UpdatablePropertyChangingEventArgs<TEntity, TEntityView, TPropertyValue>>(Lanlavik.ComponentModel.RoutingStrategy.Bubble, Internal.TargetTypeViewEvent.EventStatic | Internal.TargetTypeViewEvent.InstanceView, this, "Changing");
                Lanlavik.ComponentModel.WeakEventHelper.Add(ref viewEvent, value);
                if (_changing == null)
                    _changing = viewEvent;
            }
            remove
            {
                Lanlavik.ComponentModel.WeakEventHelper.Remove(ref _changing, value);
            }
        }

        /// <summary>
        /// Lance l'évènement <see cref="Changing" />
        /// </summary>
        /// <param name="view"></param>
        /// <param name="currentValue"></param>
        /// <param name="proposedValue"></param>
        /// <returns><see cref="PropertyChangingResult" /></returns>
        PropertyChangingResult IUpdatablePropertyDescriptorInternal<TPropertyValue>.OnChanging(object view, TPropertyValue currentValue, TPropertyValue proposedValue)
        {
            return this.OnChanging(view, currentValue, proposedValue);
        }
        internal PropertyChangingResult OnChanging(object view, TPropertyValue currentValue, TPropertyValue proposedValue)
        {
            // An object of another type throws InvalidCastException here, while null passes
            // through as a null view.
            return this.OnChanging((TEntityView)view, currentValue, proposedValue);
        }
        internal virtual PropertyChangingResult OnChanging(TEntityView view, TPropertyValue currentValue, TPropertyValue proposedValue)
        {
            // Reset first so that, with no subscriber, LastCancelValue reads false rather than a
            // value left over from an earlier call.
            LastCancelValue = false;

            Internal.TraceData.EventInvoke_IsNullEvent(_changing, view, this, "Changing");

            if (_changing != null)
            {
                var eventArgs = new UpdatablePropertyChangingEventArgs<TEntity, TEntityView, TPropertyValue>(this, view, currentValue, proposedValue);
                return this.OnChanging(eventArgs);
            }
            // With no subscriber, an empty business result is wrapped for validation and nothing
            // is cancelled.
            return new PropertyChangingResult(new ValidationViewResult(new BusinessResult()), false);
        }
        internal PropertyChangingResult OnChanging(UpdatablePropertyChangingEventArgs<TEntity, TEntityView, TPropertyValue> eventArgs)
        {
            Invoke(ref _changing, eventArgs.EntityView, eventArgs);
            // Read after Invoke returns, so the last value a handler wrote to CancelValue wins.
            LastCancelValue = eventArgs.CancelValue;
            // The BusinessResult that handlers filled in the arguments becomes the validation
            // result.
            return new PropertyChangingResult(new ValidationViewResult(eventArgs.BusinessResult), eventArgs.CancelValue);
        }
        #endregion
        #region Property Changed
        public event EventHandler<UpdatablePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue>> Changed
        {
            add
            {
                Internal.ViewEvent<UpdatablePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue>> viewEvent = _changed ?? new Internal.ViewEvent<UpdatablePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue>>(Lanlavik.ComponentModel.RoutingStrategy.Bubble, Internal.TargetTypeViewEvent.EventStatic | Internal.TargetTypeViewEvent.InstanceView, this, "Changed");
                Lanlavik.ComponentModel.WeakEventHelper.Add(ref viewEvent, value);
                if (_changed == null)
                    _changed = viewEvent;
            }
            remove
            {
                Lanlavik.ComponentModel.WeakEventHelper.Remove(ref _changed, value);
            }
        }

        void IUpdatablePropertyDescriptor.OnChanged(object view, Windows.Data.Internal.PropertyChangeInfo propertyChangeInformations)
        {
            // When TPropertyValue is a non-nullable value type, a null CurrentValue or OldValue
            // makes the unboxing throw NullReferenceException.
            this.OnChanged((TEntityView)view, (TPropertyValue)propertyChangeInformations.CurrentValue, (TPropertyValue)propertyChangeInformations.OldValue);
        }

        internal virtual void OnChanged(TEntityView view, TPropertyValue currentValue, TPropertyValue oldValue)
        {
            // A view that is already being notified is neither traced nor raised again.
            if (!_listOnChanged.Contains(view))
                Internal.TraceData.EventInvoke_IsNullEvent(_changed, view, this, "Changed");

            // Contains compares with Equals, so a view type that overrides Equals can block
            // another view instance that it equals.
            if (_changed != null && !_listOnChanged.Contains(view))
            {
                _listOnChanged.Add(view);
                try
                {
                    UpdatablePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue> eventArgs = new UpdatablePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue>(this, view, currentValue, oldValue);
                    this.OnChanged(eventArgs);
                }
                finally
                {
                    // Removed even when a handler throws, so later changes on this view are still
                    // raised.
                    _listOnChanged.Remove(view);
                }
            }
        }

        internal void OnChanged(UpdatablePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue> eventArgs)
        {
            Invoke(ref _changed, eventArgs.EntityView, eventArgs);
        }

        #endregion
        #endregion
        public bool LastCancelValue
        {
            get { return _lastCancelValue; }
            private set { _lastCancelValue = value; }
        }
    }
    /// <summary>
    /// Base for the instance-property event arguments; it adds the instance property to the view
    /// that the input-descriptor arguments already hold.
    /// </summary>
    public class EntityInstancePropertyBaseEventArgs<TEntity, TEntityView> : InputPropertyDescriptorEventArgs<TEntity, TEntityView>
    where TEntity : class
    where TEntityView : Internal.ViewBase<TEntity>
    {
        /// <summary>
        /// The instance property that this notification belongs to.
        /// </summary>
        private readonly EntityInstanceProperty<TEntity, TEntityView> _instanceProperty;
        public EntityInstancePropertyBaseEventArgs(EntityInstanceProperty<TEntity, TEntityView> instanceProperty, TEntityView entityView)
            : base(entityView)
        {
            _instanceProperty = instanceProperty;
        }

        public EntityInstanceProperty<TEntity, TEntityView> InstanceProperty { get { return _instanceProperty; } }
    }
    public class EntityInstancePropertySetDefaultValuesEventArgs<TEntity, TEntityView> : EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>
        where TEntity : class
        where TEntityView : Internal.ViewBase<TEntity>
    {
        private readonly TEntity _newEntity;

        public EntityInstancePropertySetDefaultValuesEventArgs(EntityInstanceProperty<TEntity, TEntityView> instanceProperty, TEntityView entityView, TEntity newEntity)
            : base(instanceProperty, entityView)
        {
            _newEntity = newEntity;
        }

        public TEntity NewEntity { get { return _newEntity; } }
        /// <summary>
        /// A plain flag that defaults to false; nothing in this class reads it.
        /// </summary>
        public bool IsRecordable { get; set; }
    }

    public class EntityInstancePropertyValidatingEventArgs<TEntity, TEntityView> : EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>
        where TEntity : class
        where TEntityView : Internal.ViewBase<TEntity>
    {
        /// <summary>
        /// The culture is stored as given, and null is accepted here.
        /// </summary>
        public EntityInstancePropertyValidatingEventArgs(EntityInstanceProperty<TEntity, TEntityView> instanceProperty, TEntityView entityView, bool isChildInError, System.Globalization.CultureInfo cultureInfo)
            : base(instanceProperty, entityView)
        {
            _isChildInError = isChildInError;
            _cultureInfo = cultureInfo;
        }

        private readonly bool _isChildInError;
        public bool IsChildInError
        {
            get { return _isChildInError; }
        }

        private readonly System.Globalization.CultureInfo _cultureInfo;
        public System.Globalization.CultureInfo CultureInfo
        {
            get { return _cultureInfo; }
        }

        /// <summary>
        /// The entity being validated (the edited entity of the view).
        /// </summary>
        public TEntity UpdatedValue
        {
            // Read from the view at each access rather than captured at construction, so a clone
            // made by WithClone also sees the view's current updating entity.
            get { return EntityView.UpdatingEntity; }
        }

        /// <summary>
        /// Shallow copy of these arguments (same view, culture and business result), for use in
        /// expressions that outlive the event.
        /// </summary>
        public EntityInstancePropertyValidatingEventArgs<TEntity, TEntityView> WithClone()
        {
            // MemberwiseClone copies fields only, so a merge into either the clone or the original
            // shows in both.
            return (EntityInstancePropertyValidatingEventArgs<TEntity, TEntityView>)MemberwiseClone();
        }



        /// <summary>
        /// Each arguments instance creates its own result and fills it by merging, and the property
        /// returns this same object every time.
        /// </summary>
        private readonly BusinessResult _businessResult = new BusinessResult();
        /// <summary>
        /// In C# : var businessResult = ValidatingEventArgs.BusinessResult;
        /// In VB : ValidatingEventArgs.BusinessResult.Merge(validateContentItemsResult);
        /// </summary>
        public BusinessResult BusinessResult
        {
            get
            {
                return _businessResult;
            }
        }


        protected sealed override bool CheckBusinessResultsPending(BusinessResult businessResult)
        {
            // The result is merged into the accumulated one, but the return value reports only the
            // result just passed in. For example, a failing earlier merge followed by a successful
            // one returns true.
            this.BusinessResult.Merge(businessResult);
            return businessResult.IsSuccess;
        }
    }
    /// <summary>
    /// Adds no data beyond the instance property and the view.
    /// </summary>
    public class EntityInstancePropertyValidatedEventArgs<TEntity, TEntityView> : EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>
        where TEntity : class
        where TEntityView : Internal.ViewBase<TEntity>
    {
        public EntityInstancePropertyValidatedEventArgs(EntityInstanceProperty<TEntity, TEntityView> instanceProperty, TEntityView entityView)
            : base(instanceProperty, entityView)
        {
        }
    }
    public class EntityInstancePropertyInitializedEventArgs<TEntity, TEntityView> : EntityInstancePropertyBaseEventArgs<TEntity, TEntityView>
        where TEntity : class
        where TEntityView : Internal.ViewBase<TEntity>
    {
        public EntityInstancePropertyInitializedEventArgs(EntityInstanceProperty<TEntity, TEntityView> instanceProperty, TEntityView entityView)
            : base(instanceProperty, entityView)
        {
        }

        /// <summary>
        /// Read from the view at each access, so it reflects the view's trigger at that moment.
        /// </summary>
        public EntityInstancePropertyInitializedTrigger Trigger
        {
            get { return EntityView.TriggerForInitializedEvent; }
        }
    }
}
