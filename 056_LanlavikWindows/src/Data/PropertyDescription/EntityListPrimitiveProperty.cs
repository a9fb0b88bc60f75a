/*
 * Describes a list-of-primitives property on an entity view and controls how a whole new list is
 * applied to it. SetValue compares the proposed list with the current one and clears stale
 * validation violations. It then raises ItemsChanging with a copy of the proposed items, which
 * handlers may edit or cancel. After that it rebuilds the view's list or clears and refills the
 * existing one, then raises ItemsChanged. Per-item ItemChanging and ItemChanged notifications
 * arrive through the internal interface and are re-raised to subscribers with public argument
 * types, with the cancel and handled flags copied back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// TPrimitive is both the element type of the list and the value type of each PrimitiveView
    /// item, while the property's own value type is IList&lt;TPrimitive&gt;.
    /// </summary>
    public class EntityListPrimitiveProperty<TEntity, TEntityView, TPrimitive> : ListPropertyDescriptor<TEntity, TEntityView, TPrimitive, PrimitiveView<TPrimitive>, IList<TPrimitive>>, IEntityListPrimitivePropertyInternal<TPrimitive>, IPropertyDescriptorTypeProvider
        where TEntity : class
        where TEntityView : Windows.Data.Internal.ViewBase<TEntity>
    {
        public EntityListPrimitiveProperty( string name ) : base( name )
        {
        }

        #region ItemChanging
        /// <summary>
        /// Null until the first handler subscribes; the same lazy pattern backs the other three
        /// events below.
        /// </summary>
        private ViewEvent<PrimitiveChangingEventArgs<TPrimitive>> _itemChangingEvent;
        public event EventHandler<PrimitiveChangingEventArgs<TPrimitive>> ItemChanging
        {
            add
            {
                // Adds the handler to the existing holder, or to a new Direct-routed holder named
                // ItemChanging when none exists yet; the field is assigned only in that second
                // case.
                var value2 = _itemChangingEvent ?? new ViewEvent<PrimitiveChangingEventArgs<TPrimitive>>( RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, typeof( EntityListPrimitiveProperty<TEntity, TEntityView, TPrimitive> ), "ItemChanging" );
                WeakEventHelper.Add( ref value2, value );
                if( _itemChangingEvent == null ) _itemChangingEvent = value2;
            }
            remove { WeakEventHelper.Remove( ref _itemChangingEvent, value ); }
        }

        /// <summary>
        /// Entry point used by item views through IEntityListPrimitivePropertyInternal; it only
        /// forwards to the overridable internal method.
        /// </summary>
        void IEntityListPrimitivePropertyInternal<TPrimitive>.OnItemChanging( ListPrimitiveView<TPrimitive> sender, UpdatablePropertyChangingEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> eventArgs )
        {
            OnItemChanging( sender, eventArgs );
        }

        /// <summary>
        /// Translates the internal updatable-property arguments into a PrimitiveChangingEventArgs
        /// and raises ItemChanging. It then writes the subscribers' CancelValue and Handled back
        /// into the original arguments so the caller sees the decision. Example: a handler that
        /// sets CancelValue = true leaves eventArgs.CancelValue true on return.
        /// </summary>
        internal virtual void OnItemChanging( ListPrimitiveView<TPrimitive> sender, UpdatablePropertyChangingEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> eventArgs )
        {
            // Called before the null check, so the trace runs even when nobody has subscribed.
            TraceData.EventInvoke_IsNullEvent( _itemChangingEvent, sender, this, "ItemChanging" );
            if( null != _itemChangingEvent )
            {
                // Seeds the public arguments with the incoming cancel and handled state, so a
                // change already cancelled upstream stays cancelled unless a handler clears the
                // flag.
                var e = new PrimitiveChangingEventArgs<TPrimitive>( eventArgs.EntityView, eventArgs.CurrentValue, eventArgs.ProposedValue, eventArgs.BusinessResult ) { CancelValue = eventArgs.CancelValue, Handled = eventArgs.Handled };
                this.Invoke( ref _itemChangingEvent, sender, e );
                eventArgs.CancelValue = e.CancelValue;
                eventArgs.Handled = e.Handled;
            }
        }
        #endregion

        #region ItemChanged
        private ViewEvent<PrimitiveChangedEventArgs<TPrimitive>> _itemChangedEvent;
        public event EventHandler<PrimitiveChangedEventArgs<TPrimitive>> ItemChanged
        {
            add
            {
                var value2 = _itemChangedEvent ?? new ViewEvent<PrimitiveChangedEventArgs<TPrimitive>>( RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, typeof( EntityListPrimitiveProperty<TEntity, TEntityView, TPrimitive> ), "ItemChanged" );
                WeakEventHelper.Add( ref value2, value );
                if( _itemChangedEvent == null ) _itemChangedEvent = value2;
            }
            remove { WeakEventHelper.Remove( ref _itemChangedEvent, value ); }
        }

        void IEntityListPrimitivePropertyInternal<TPrimitive>.OnItemChanged( ListPrimitiveView<TPrimitive> sender, UpdatablePropertyChangedEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> eventArgs )
        {
            OnItemChanged( sender, eventArgs );
        }

        /// <summary>
        /// Same translation as OnItemChanging, but only Handled travels back to the caller, since
        /// the changed arguments have no cancel flag.
        /// </summary>
        internal virtual void OnItemChanged( ListPrimitiveView<TPrimitive> sender, UpdatablePropertyChangedEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> eventArgs )
        {
            TraceData.EventInvoke_IsNullEvent( _itemChangedEvent, sender, this, "ItemChanged" );
            if( null != _itemChangedEvent )
            {
                var e = new PrimitiveChangedEventArgs<TPrimitive>( eventArgs.EntityView, eventArgs.CurrentValue ) { Handled = eventArgs.Handled };
                this.Invoke( ref _itemChangedEvent, sender, e );
                eventArgs.Handled = e.Handled;
            }
        }
        #endregion

        #region ItemsChanging
        private ViewEvent<PrimitiveItemsChangingEventArgs<TPrimitive>> _itemsChangingEvent;
        public event EventHandler<PrimitiveItemsChangingEventArgs<TPrimitive>> ItemsChanging
        {
            add
            {
                var value2 = _itemsChangingEvent ?? new ViewEvent<PrimitiveItemsChangingEventArgs<TPrimitive>>( RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, typeof( EntityListPrimitiveProperty<TEntity, TEntityView, TPrimitive> ), "ItemsChanging" );
                WeakEventHelper.Add( ref value2, value );
                if( _itemsChangingEvent == null ) _itemsChangingEvent = value2;
            }
            remove { WeakEventHelper.Remove( ref _itemsChangingEvent, value ); }
        }

        /// <summary>
        /// No translation is needed here. SetValue already builds the public
        /// PrimitiveItemsChangingEventArgs, so subscribers work on that same object and SetValue
        /// reads CancelItems from it afterwards.
        /// </summary>
        internal virtual void OnItemsChanging( object sender, PrimitiveItemsChangingEventArgs<TPrimitive> eventArgs )
        {
            TraceData.EventInvoke_IsNullEvent( _itemsChangingEvent, sender, "ItemsChanging" );
            if( null != _itemsChangingEvent )
            {
                this.Invoke( ref _itemsChangingEvent, sender, eventArgs );
            }
        }
        #endregion

        #region ItemsChanged
        private ViewEvent<PrimitiveItemsChangedEventArgs<TPrimitive>> _itemsChangedEvent;
        public event EventHandler<PrimitiveItemsChangedEventArgs<TPrimitive>> ItemsChanged
        {
            add
            {
                var value2 = _itemsChangedEvent ?? new ViewEvent<PrimitiveItemsChangedEventArgs<TPrimitive>>( RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView, typeof( EntityListPrimitiveProperty<TEntity, TEntityView, TPrimitive> ), "ItemsChanged" );
                WeakEventHelper.Add( ref value2, value );
                if( _itemsChangedEvent == null ) _itemsChangedEvent = value2;
            }
            remove { WeakEventHelper.Remove( ref _itemsChangedEvent, value ); }
        }

        /// <summary>
        /// Raised by SetValue after the view's list has been rebuilt or refilled.
        /// </summary>
        internal virtual void OnItemsChanged( object sender, PrimitiveItemsChangedEventArgs<TPrimitive> eventArgs )
        {
            TraceData.EventInvoke_IsNullEvent( _itemsChangedEvent, sender, "ItemsChanged" );
            if( null != _itemsChangedEvent )
            {
                this.Invoke( ref _itemsChangedEvent, sender, eventArgs );
            }
        }
        #endregion

        #region SetValue

        /// <summary>
        /// Views whose list is currently being cleared and refilled inside SetValue; reset to null
        /// whenever the set empties, so the common case allocates nothing.
        /// </summary>
        private HashSet<TEntityView> _settingValueViews = null;

        /// <summary>
        /// Applies a whole new list to the view. It returns early when the view is already being
        /// refilled, when the lists match, or when an ItemsChanging handler cancels; otherwise the
        /// update runs and ItemsChanged follows.
        /// </summary>
        protected override void SetValue( TEntityView view, IList<TPrimitive> value )
        {
            // Re-entrancy guard: a SetValue for the same view that is triggered while its list is
            // cleared and refilled below returns here instead of starting a second update.
            if(_settingValueViews != null && _settingValueViews.Contains(view))
                return;

            var currentValue = GetValue( view );
            // Both reference equality and ListHelper.Compare are tried, so two distinct lists that
            // ListHelper.Compare treats as equal cause no events and no edit-state change.
            if( Equals( currentValue, value ) || ListHelper.Compare( currentValue, value ) )
                return;
            // Violations recorded under this property's name no longer apply to the new value.
            // They are cleared, removed from the view, and the view's technical violation state is
            // rechecked.
            var violations = view.PropertiesViolations[ Name ];
            if( violations != null )
            {
                violations.Clear();
                view.PropertiesViolations.Remove( violations );
                ValidationManager.CleanTechnicalViolationIfNecesssary( view );
            }

            ListPrimitive<TPrimitive> currentListPrimitive = currentValue as ListPrimitive<TPrimitive>;
            List<TPrimitive> proposedValueItems = null;
            if( value != null )
            {
                // Copy of the proposed items. ItemsChanging handlers receive this list as
                // ProposedItems and may add or remove entries, and it is this copy, not the
                // caller's list, that gets applied. A null value stays null.
                proposedValueItems = new List<TPrimitive>( value );
            }

            // Reset so that LastCancelValue reflects only this call's ItemsChanging result; calls
            // that returned earlier keep the previous value.
            _lastCancelValue = false;
            PrimitiveItemsChangingEventArgs<TPrimitive> e = new PrimitiveItemsChangingEventArgs<TPrimitive>( this, currentListPrimitive, proposedValueItems );
            OnItemsChanging( view, e );
            _lastCancelValue = e.CancelItems;

            if( e.CancelItems )
                return;

            // From here on, the possibly edited copy is the value to apply.
            value = proposedValueItems;

            view.InvalidUpdatingEntity();

            // Null to list: the view's list is built from the proposed items and the view is
            // marked Modified.
            if( value != null && currentValue == null )
            {
                CreateViewFromEntity( view, proposedValueItems );
                view.SetEditState( EditState.Modified );
            }
            else if( value == null && currentValue != null )
            {
                // List to null: the view's list is rebuilt from null and the view is marked
                // Modified.
                CreateViewFromEntity( view, null );
                view.SetEditState( EditState.Modified );
            }
            else if( !ListHelper.Compare( currentValue, value ) )
            {
                // Both lists exist and differ: the existing list object is kept and only its
                // contents are replaced. The view is registered first, so nested SetValue calls
                // for it stop at the guard above.
                if( _settingValueViews == null )
                    _settingValueViews = new HashSet<TEntityView>();
                _settingValueViews.Add( view );

                try
                {
                    // The refill after Clear happens only when currentValue implements
                    // IListPrimitiveViewAdapterInternal.
                    currentValue.Clear();
                    var list = currentValue as IListPrimitiveViewAdapterInternal;
                    if( list != null )
                        list.AddRange( value );

                    RaiseProperty( view );
                }
                finally
                {
                    // Runs even if the refill or RaiseProperty throws, so the view is not left
                    // blocked; the set goes back to null once it is empty.
                    _settingValueViews.Remove( view );
                    if( _settingValueViews.Count == 0 )
                        _settingValueViews = null;
                }
            }

            // When the previous value was not a ListPrimitive (for example null), the list now
            // held by the view is read, so ItemsChanged reports it.
            if( currentListPrimitive == null )
            {
                currentListPrimitive = GetValue( view ) as ListPrimitive<TPrimitive>;
            }

            var e2 = new PrimitiveItemsChangedEventArgs<TPrimitive>( this, currentListPrimitive );
            OnItemsChanged( view, e2 );
        }
        #endregion

        #region GetRemoved/Modified/AddedItems
        /// <summary>
        /// The cast holds because the override below always returns a ReadOnlyCollection.
        /// </summary>
        public ReadOnlyCollection<TPrimitive> GetRemovedItems( ListPrimitive<TPrimitive> items )
        {
            return (ReadOnlyCollection<TPrimitive>)GetRemovedItems( items.PrimitiveViews );
        }

        /// <summary>
        /// Collects the values of item views flagged IsDeleted. Unlike the added and modified
        /// scans, it walks ChildrenCount and GetChildren and takes the value from KeyOfEntity
        /// rather than UpdatedEntity. An empty list gives an empty collection.
        /// </summary>
        public override IList<TPrimitive> GetRemovedItems( ListView<PrimitiveView<TPrimitive>> items )
        {
            List<TPrimitive> removedItems = new List<TPrimitive>();
            for( int i = 0; i < items.ChildrenCount; i++ )
            {
                var view = items.GetChildren( i ) as IUpdatableObject;
                if( view.IsDeleted )
                {
                    var entity = view.KeyOfEntity as IPrimitiveEntityInternal;
                    removedItems.Add( (TPrimitive)entity.Value );
                }
            }
            return new ReadOnlyCollection<TPrimitive>( removedItems );
        }

        public ReadOnlyCollection<TPrimitive> GetModifiedItems( ListPrimitive<TPrimitive> items )
        {
            return GetModifiedItems( items.PrimitiveViews );
        }

        /// <summary>
        /// Collects, in list order, the UpdatedEntity values of item views flagged IsModified.
        /// Example: items a, b, c where only b and c are modified give [b, c].
        /// </summary>
        public override ReadOnlyCollection<TPrimitive> GetModifiedItems( ListView<PrimitiveView<TPrimitive>> items )
        {
            List<TPrimitive> modifiedItems = new List<TPrimitive>();
            for( int i = 0; i < items.Count; i++ )
            {
                IUpdatableObject view = items[ i ];
                if( view.IsModified )
                {
                    var entity = view.UpdatedEntity as IPrimitiveEntityInternal;
                    modifiedItems.Add( (TPrimitive)entity.Value );
                }
            }
            return new ReadOnlyCollection<TPrimitive>( modifiedItems );
        }

        public ReadOnlyCollection<TPrimitive> GetAddedItems( ListPrimitive<TPrimitive> items )
        {
            return GetAddedItems( items.PrimitiveViews );
        }

        /// <summary>
        /// Same scan as GetModifiedItems, but it keeps the items flagged IsAdded.
        /// </summary>
        public override ReadOnlyCollection<TPrimitive> GetAddedItems( ListView<PrimitiveView<TPrimitive>> items )
        {
            List<TPrimitive> addedItems = new List<TPrimitive>();
            for( int i = 0; i < items.Count; i++ )
            {
                IUpdatableObject view = items[ i ];
                if( view.IsAdded )
                {
                    var entity = view.UpdatedEntity as IPrimitiveEntityInternal;
                    addedItems.Add( (TPrimitive)entity.Value );
                }
            }
            return new ReadOnlyCollection<TPrimitive>( addedItems );
        }
        #endregion

        #region IPropertyDescriptorTypeProvider
        /// <summary>
        /// Reports PrimitiveView&lt;TPrimitive&gt; as the view type of each list element.
        /// </summary>
        Type IPropertyDescriptorTypeProvider.GetViewType()
        {
            return typeof( PrimitiveView<TPrimitive> );
        }
        #endregion

        /// <summary>
        /// Result of the ItemsChanging step in the latest SetValue that reached it; true when a
        /// handler set CancelItems.
        /// </summary>
        bool _lastCancelValue = false;
        public bool LastCancelValue
        {
            get { return _lastCancelValue; }
        }
    }
}
