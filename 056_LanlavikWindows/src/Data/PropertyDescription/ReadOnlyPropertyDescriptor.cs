/*
 * Describes a property whose value is read from the entity by name and cannot be set, and which
 * can load that value lazily when a view shows it. Each descriptor creates two companion flags,
 * visibility and load-on-visible, which are stored per view through ReadInView and WriteInView.
 * When GetValue finds both flags true, it raises LoadingValueOnVisible, reads the entity again,
 * and if the value changed, ends any pending edit and refreshes the view. A per-descriptor flag
 * keeps a second load from starting while one is running.
 */
using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Defines a read-only property. If value is created during <see cref="GetValue" /> can't be edited, so the getter method is virtual.
    /// </summary>
    /// <typeparam name="TEntity">The entity type.</typeparam>
    /// <typeparam name="TEntityView">The view type.</typeparam>
    /// <typeparam name="TPropertyValue">The property type.</typeparam>
    public abstract class ReadOnlyPropertyDescriptor<TEntity, TEntityView, TPropertyValue> : InputPropertyDescriptor<TEntity, TEntityView, TPropertyValue>, IReadOnlyPropertyDescriptorInternal
        where TEntity : class
        where TEntityView : Internal.ViewBase<TEntity>
    {
        /// <summary>
        /// Stays null until the first subscription creates it, and OnLoadingValueOnVisible checks
        /// for null before invoking.
        /// </summary>
        private Internal.ViewEvent<LoadingOnVisibleEventArgs<TEntityView>> _loadingValueOnVisible;
        /// <summary>
        /// These are static per closed generic type, so every constructor call overwrites them;
        /// they hold the companions of the most recently built descriptor with the same type
        /// arguments.
        /// </summary>
        public static ViewValueProperty<TEntity, TEntityView, bool?> IsVisibleProperty;
        public static ViewValueProperty<TEntity, TEntityView, bool?> LoadOnVisibleProperty;
        private readonly ViewValueProperty<TEntity, TEntityView, bool?> _isVisibleProperty;
        private readonly ViewValueProperty<TEntity, TEntityView, bool?> _loadOnVisibleProperty;
        /// <summary>
        /// True only while GetValue is raising LoadingValueOnVisible. It is shared by all views, so
        /// while one view loads, GetValue for another view on this descriptor skips loading.
        /// </summary>
        private bool _isLoadingValueOnVisible = false;


        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOnlyPropertyDescriptor{TEntity"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public ReadOnlyPropertyDescriptor(string name)
            : base(name)
        {
            // The companions are named after this property plus a suffix; for example, "Price"
            // gets "PriceIsVisible" and "PriceLoadOnVisible".
            _isVisibleProperty = new ViewValueProperty<TEntity, TEntityView, bool?>(name + "IsVisible");
            _loadOnVisibleProperty = new ViewValueProperty<TEntity, TEntityView, bool?>(name + "LoadOnVisible");
            // Writing either flag raises no property-changed notification.
            _isVisibleProperty.NeedRaisePropertyChanged = false;
            _loadOnVisibleProperty.NeedRaisePropertyChanged = false;
            IsVisibleProperty = _isVisibleProperty;
            LoadOnVisibleProperty = _loadOnVisibleProperty;
        }

        public event EventHandler<LoadingOnVisibleEventArgs<TEntityView>> LoadingValueOnVisible
        {
            add
            {
                // The first subscription builds the event object with bubble routing and this
                // generic type as owner; it is stored in the field only when the field was still
                // null.
                Internal.ViewEvent<LoadingOnVisibleEventArgs<TEntityView>> viewEvent = _loadingValueOnVisible ?? new Internal.ViewEvent<LoadingOnVisibleEventArgs<TEntityView>>(Lanlavik.ComponentModel.RoutingStrategy.Bubble, Internal.TargetTypeViewEvent.EventStatic | Internal.TargetTypeViewEvent.InstanceView, typeof(ReadOnlyPropertyDescriptor<TEntity, TEntityView, TPropertyValue>), "LoadingValueOnVisible");
                Lanlavik.ComponentModel.WeakEventHelper.Add(ref viewEvent, value);
                if (_loadingValueOnVisible == null)
                    _loadingValueOnVisible = viewEvent;
            }
            remove
            {
                Lanlavik.ComponentModel.WeakEventHelper.Remove(ref _loadingValueOnVisible, value);
            }
        }

        void IReadOnlyPropertyDescriptorInternal.OnLoadingValueOnVisible(object sender, Lanlavik.ComponentModel.WeakEventArgs e)
        {
            // The weak-event arguments must be LoadingOnVisibleEventArgs of this view type; any
            // other type makes the cast throw InvalidCastException.
            this.OnLoadingValueOnVisible(sender, (LoadingOnVisibleEventArgs<TEntityView>)e);
        }

        internal virtual void OnLoadingValueOnVisible(object sender, LoadingOnVisibleEventArgs<TEntityView> e)
        {
            // Tracing runs before the null check, so TraceData is called even when no handler is
            // subscribed.
            Internal.TraceData.EventInvoke_IsNullEvent(_loadingValueOnVisible, sender, this, "LoadingValueOnVisible");
            if (_loadingValueOnVisible != null)
            {
                Invoke(ref _loadingValueOnVisible, sender, e);
            }
        }

        internal bool? GetIsVisiblePropertyValue(object view)
        {
            // A null view yields null. A non-null view must derive from ViewBase of TEntity, or
            // the cast throws.
            if (view != null) return ((Internal.ViewBase<TEntity>)view).ReadInView(_isVisibleProperty);
            return null;
        }

        internal void SetIsVisiblePropertyValue(object view, bool value)
        {
            // A null view is ignored without error.
            if (view != null) ((Internal.ViewBase<TEntity>)view).WriteInView(_isVisibleProperty, value);
        }

        internal bool? GetLoadOnVisiblePropertyValue(object view)
        {
            if (view != null) return ((Internal.ViewBase<TEntity>)view).ReadInView(_loadOnVisibleProperty);
            return null;
        }

        internal void SetLoadOnVisiblePropertyValue(object view, bool value)
        {
            if (view != null) ((Internal.ViewBase<TEntity>)view).WriteInView(_loadOnVisibleProperty, value);
        }

        internal bool IsLoadingValueOnVisible
        {
            get
            {
                return _isLoadingValueOnVisible;
            }
        }



        /// <summary>
        /// Gets the value for a specified view.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns>The value of the property.</returns>
        /// <remarks>Your implementation must respect the following rules :
        /// <list type="bullet">
        /// <item>The instances obtained given the same view must be equals.
        /// </item><item> If the owner view is in edit, the value must be taken into account.
        ///</item></list></remarks>
        protected override TPropertyValue GetValue(TEntityView view)
        {
            // A null view gets the default of the property type, and no load is attempted.
            if (view == null) return default(TPropertyValue);
            TPropertyValue value = view.ReadInEntity<TPropertyValue>(Name);

            // The load runs only when both flags are true in this view. For example, LoadOnVisible
            // null or false skips it, while LoadOnVisible true with IsVisible true raises the
            // event.
            bool? _loadOnVisibleValue = GetLoadOnVisiblePropertyValue(view);
            bool? _isVisibleValue = GetIsVisiblePropertyValue(view);
            // Visibility that was never set counts as not visible.
            if (_loadOnVisibleValue.HasValue && _loadOnVisibleValue.Value && _isVisibleValue.GetValueOrDefault() )
            {
                // Handlers or the Refresh below may read this property again; such a nested read
                // returns the current entity value without starting a second load.
                if (!_isLoadingValueOnVisible)
                {
                    _isLoadingValueOnVisible = true;
                    try
                    {
                        LoadingOnVisibleEventArgs<TEntityView> e = new LoadingOnVisibleEventArgs<TEntityView>()
                        {
                            ParentView = view,
                            PropertyName = Name
                        };
                        // The view is both the sender and ParentView, and whatever the handlers
                        // write to the entity is picked up by the next read.
                        OnLoadingValueOnVisible(view, e);
                        TPropertyValue newValue = view.ReadInEntity<TPropertyValue>(Name);
                        // object.Equals treats two nulls as equal and uses overridden equality, so
                        // an unchanged or still-null value causes no edit end and no refresh.
                        if (!object.Equals(newValue, value))
                        {
                            value = newValue;
                            if (view.EditState == Lanlavik.Data.EditState.Editing)
                            {
                                view.EndEdit();
                            }
                            view.Refresh<TEntityView, TPropertyValue>(this);
                        }
                    }
                    finally
                    {
                        // Reset in finally, so an exception from a handler or from Refresh does
                        // not leave loading blocked for this descriptor.
                        _isLoadingValueOnVisible = false;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Since the property is read-only, this set is impossible and throw a <see cref="NotSupportedException" />.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="value">The new value.</param>
        protected override void SetValue(TEntityView view, TPropertyValue value)
        {
            // Every call throws, whatever the view or value.
            throw new NotSupportedException("This property can not change its value");
        }

        bool? IReadOnlyPropertyDescriptorInternal.GetIsVisiblePropertyValue(object view)
        {
            // The explicit interface members forward to the internal ones and keep the same null
            // handling.
            return GetIsVisiblePropertyValue(view);
        }

        void IReadOnlyPropertyDescriptorInternal.SetIsVisiblePropertyValue(object view, bool value)
        {
            SetIsVisiblePropertyValue(view, value);
        }
        bool? IReadOnlyPropertyDescriptorInternal.GetLoadOnVisiblePropertyValue(object view)
        {
            return GetLoadOnVisiblePropertyValue(view);
        }
        void IReadOnlyPropertyDescriptorInternal.SetLoadOnVisiblePropertyValue(object view, bool value)
        {
            SetLoadOnVisiblePropertyValue(view, value);
        }

        bool IReadOnlyPropertyDescriptorInternal.IsLoadingValueOnVisible { get { return IsLoadingValueOnVisible; } }
    }



}
