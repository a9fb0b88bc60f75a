/*
 * Describes a list-valued property of an entity view and serves as the hub for that list's view
 * events. A ListView calls the explicit IListPropertyDescriptorInternal members, and each forwards
 * to an internal virtual On* method that traces the raise and then invokes the matching ViewEvent
 * when one has been created. Each event field stays null until its first subscription, which
 * builds a ViewEvent holding a routing strategy, the owner type and the event name, and registers
 * handlers through WeakEventHelper. Derived classes supply the removed, modified and added entity
 * lists through three abstract methods. CreateViewFromEntity writes a new entity list into the
 * entity's property by reflection, cancels pending edits on the previous import view and then
 * raises the property change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Windows.Markup;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{

    /// <summary>
    /// The list property.
    /// </summary>
    /// <typeparam name="TEntity">The owner entity for the view.</typeparam>
    /// <typeparam name="TEntityView">The owner view.</typeparam>
    /// <typeparam name="TPropertyListEntity">The entity in the list.</typeparam>
    /// <typeparam name="TPropertyListEntityView">The view in the list.</typeparam>
    /// <typeparam name="TListEntityView">The import list type (it can end to be different of the type in the entity.</typeparam>
    public abstract class ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView> : ReadOnlyPropertyDescriptor<TEntity, TEntityView, TListEntityView>, IPropertyDescriptorTypeProvider, IListPropertyDescriptor<TPropertyListEntityView>, IListPropertyDescriptorInternal<TPropertyListEntityView>
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
        where TPropertyListEntityView : class
    {

        /// <summary>
        /// The name handed to the base descriptor is the same Name that CreateViewFromEntity looks
        /// up by reflection on the entity's runtime type, so it has to match a writable public
        /// property of the business entity.
        /// </summary>
        public ListPropertyDescriptor(string name)
            : base(name)
        {
        }

        ///////////////////////////////////////////////
        // Events
        ///////////////////////////////////////////////
 
        #region Events
        //---------------------------------------------------------------
        //
        //  PreviewFilter 
        //
        //---------------------------------------------------------------
        #region PreviewFilter
        private ViewEvent<PreviewFilterEventArgs<TPropertyListEntityView>> _previewFilterEvent;
        /// <summary>
        /// Handlers are not kept in a plain delegate field but in a ViewEvent fed through
        /// WeakEventHelper; every Preview event in this class is Direct-routed, while every
        /// non-preview notification, including this one's counterparts, uses Bubble.
        /// </summary>
        public event EventHandler<PreviewFilterEventArgs<TPropertyListEntityView>> PreviewFilter
        {
            add
            {
                // A new ViewEvent is built only while the field is still null; the literal
                // "PreviewFilter" stored with it is also the string passed to the trace call in
                // OnPreviewFilter, so renaming the event means updating both literals.
                var reference = _previewFilterEvent ?? new ViewEvent<PreviewFilterEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Direct,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "PreviewFilter");

                // The helper receives the local by reference, so the field is not touched until
                // the handler has been added to whichever ViewEvent the local holds.
                WeakEventHelper.Add(ref reference, value);
                // Written back only on the first subscription; on later ones the local started as
                // the field's own object and the field keeps that object.
                if (_previewFilterEvent == null)
                {
                    _previewFilterEvent = reference;
                }
            }
            remove
            {
                // Removal, unlike add, hands the field itself to the helper by reference, with no
                // local copy.
                WeakEventHelper.Remove(ref _previewFilterEvent, value);
            }
        }

        /// <summary>
        /// ListView reaches the descriptor through this explicit interface member, which only
        /// forwards; putting the logic in an internal virtual method lets a derived descriptor in
        /// this assembly override it.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnPreviewFilter(ListView<TPropertyListEntityView> sender, PreviewFilterEventArgs<TPropertyListEntityView> e)
        {
            OnPreviewFilter(sender, e);
        }

        internal virtual void OnPreviewFilter(ListView<TPropertyListEntityView> sender, PreviewFilterEventArgs<TPropertyListEntityView> e)
        {
            // Tracing runs before the null check and receives the possibly null field, so a raise
            // with no subscriber is still recorded.
            TraceData.EventInvoke_IsNullEvent(_previewFilterEvent, sender, this, "PreviewFilter");

            if (_previewFilterEvent != null)
            {
                // The field is passed by reference together with the original sender and args, so
                // handlers see the ListView that raised the event, not this descriptor.
                this.Invoke(ref _previewFilterEvent, sender, e);
            }
            else
            {
                // This is the only On* method here that does something when nothing is subscribed:
                // the args are marked handled instead of being left untouched, so the ListView
                // gets a handled result whenever no PreviewFilter handler is attached.
                e.Handled = true;
            }
        }

        #endregion PreviewFilter

        //---------------------------------------------------------------
        //
        //  PreviewCurrentItemChange 
        //
        //---------------------------------------------------------------
        #region PreviewCurrentItemChange
        private ViewEvent<PreviewCurrentItemChangeEventArgs<TPropertyListEntityView>> _previewCurrentItemChangeEvent;
        /// <summary>
        /// Direct-routed like the other Preview events; its paired CurrentItemChange below is
        /// Bubble-routed.
        /// </summary>
        public event EventHandler<PreviewCurrentItemChangeEventArgs<TPropertyListEntityView>> PreviewCurrentItemChange
        {
            add
            {
                // The owner type is the closed generic type, so each combination of type arguments
                // passes its own Type object to the ViewEvent.
                var reference = _previewCurrentItemChangeEvent ?? new ViewEvent<PreviewCurrentItemChangeEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Direct,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "PreviewCurrentItemChange");

                // Same add sequence as PreviewFilter: the helper works on the local, and the field
                // is assigned only if it was null.
                WeakEventHelper.Add(ref reference, value);
                if (_previewCurrentItemChangeEvent == null)
                {
                    _previewCurrentItemChangeEvent = reference;
                }
            }
            remove
            {
                // Removal goes straight to the field by reference.
                WeakEventHelper.Remove(ref _previewCurrentItemChangeEvent, value);
            }
        }

        /// <summary>
        /// Explicit bridge from the ListView to the overridable internal method below.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnPreviewCurrentItemChange(ListView<TPropertyListEntityView> sender, PreviewCurrentItemChangeEventArgs<TPropertyListEntityView> e)
        {
            OnPreviewCurrentItemChange(sender, e);
        }

        /// <summary>
        /// With no subscriber nothing is invoked and, unlike PreviewFilter, the args keep whatever
        /// state the ListView gave them.
        /// </summary>
        internal virtual void OnPreviewCurrentItemChange(ListView<TPropertyListEntityView> sender, PreviewCurrentItemChangeEventArgs<TPropertyListEntityView> e)
        {
            // The trace uses the literal "PreviewCurrentItemChange", matching the name given to
            // the ViewEvent.
            TraceData.EventInvoke_IsNullEvent(_previewCurrentItemChangeEvent, sender, this, "PreviewCurrentItemChange");

            if (_previewCurrentItemChangeEvent != null)
            {
                // Handlers receive the ListView as sender and may change the shared args before
                // the ListView reads them back.
                this.Invoke(ref _previewCurrentItemChangeEvent, sender, e);
            }
        }
        #endregion PreviewCurrentItemChange

        //---------------------------------------------------------------
        //
        //  CurrentItemChange 
        //
        //---------------------------------------------------------------
        #region CurrentItemChange
        private ViewEvent<CurrentItemChangeEventArgs<TPropertyListEntityView>> _currentItemChangeEvent;
        /// <summary>
        /// Bubble-routed notification whose args carry the list's element view type, like every
        /// event in this class.
        /// </summary>
        public event EventHandler<CurrentItemChangeEventArgs<TPropertyListEntityView>> CurrentItemChange
        {
            add
            {
                // Created lazily on the first subscription, with RoutingStrategy.Bubble where the
                // preview version used Direct.
                var reference = _currentItemChangeEvent ?? new ViewEvent<CurrentItemChangeEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Bubble,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "CurrentItemChange");

                // Adds the handler to the local ViewEvent; the field is filled from it only when
                // it was still null.
                WeakEventHelper.Add(ref reference, value);
                if (_currentItemChangeEvent == null)
                {
                    _currentItemChangeEvent = reference;
                }
            }
            remove
            {
                // Detaches through the field by reference.
                WeakEventHelper.Remove(ref _currentItemChangeEvent, value);
            }
        }

        /// <summary>
        /// Forwards the ListView's call to the internal virtual handler.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnCurrentItemChange(ListView<TPropertyListEntityView> sender, CurrentItemChangeEventArgs<TPropertyListEntityView> e)
        {
            OnCurrentItemChange(sender, e);
        }

        internal virtual void OnCurrentItemChange(ListView<TPropertyListEntityView> sender, CurrentItemChangeEventArgs<TPropertyListEntityView> e)
        {
            // Traced with the "CurrentItemChange" literal whether or not a handler exists.
            TraceData.EventInvoke_IsNullEvent(_currentItemChangeEvent, sender, this, "CurrentItemChange");

            // No subscriber means no invocation and no change to the args.
            if (_currentItemChangeEvent != null)
            {
                this.Invoke(ref _currentItemChangeEvent, sender, e);
            }
        }
        #endregion CurrentItemChange

        //---------------------------------------------------------------
        //
        // PreviewAddItem 
        //
        //---------------------------------------------------------------
        #region PreviewAddItem
        private ViewEvent<PreviewAddItemEventArgs<TPropertyListEntityView>> _previewAddItemEvent;
        /// <summary>
        /// Direct-routed preview event for additions; AddItem below is the Bubble-routed
        /// counterpart.
        /// </summary>
        public event EventHandler<PreviewAddItemEventArgs<TPropertyListEntityView>> PreviewAddItem
        {
            add
            {
                // The ViewEvent is named "PreviewAddItem", the same literal the trace in
                // OnPreviewAddItem uses.
                var reference = _previewAddItemEvent ?? new ViewEvent<PreviewAddItemEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Direct,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "PreviewAddItem");

                // The handler is registered before the field is assigned, so the field never holds
                // a ViewEvent without the first handler in it.
                WeakEventHelper.Add(ref reference, value);
                if (_previewAddItemEvent == null)
                {
                    _previewAddItemEvent = reference;
                }
            }
            remove
            {
                // Removal uses the field directly.
                WeakEventHelper.Remove(ref _previewAddItemEvent, value);
            }
        }

        /// <summary>
        /// Interface entry point called by ListView; only forwards.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnPreviewAddItem(ListView<TPropertyListEntityView> sender, PreviewAddItemEventArgs<TPropertyListEntityView> e)
        {
            OnPreviewAddItem(sender, e);
        }

        internal virtual void OnPreviewAddItem(ListView<TPropertyListEntityView> sender, PreviewAddItemEventArgs<TPropertyListEntityView> e)
        {
            // The raise is traced first, even when the field is null.
            TraceData.EventInvoke_IsNullEvent(_previewAddItemEvent, sender, this, "PreviewAddItem");

            if (_previewAddItemEvent != null)
            {
                // Args are shared with every handler, so one handler's changes are visible to the
                // ones after it and to the ListView.
                this.Invoke(ref _previewAddItemEvent, sender, e);
            }
        }

        #endregion PreviewAddItem

        //---------------------------------------------------------------
        //
        // AddItem 
        //
        //---------------------------------------------------------------
        #region AddItem
        private ViewEvent<AddItemEventArgs<TPropertyListEntityView>> _addItemEvent;
        /// <summary>
        /// Bubble-routed notification about an added item.
        /// </summary>
        public event EventHandler<AddItemEventArgs<TPropertyListEntityView>> AddItem
        {
            add
            {
                // Lazily built ViewEvent named "AddItem" with Bubble routing.
                var reference = _addItemEvent ?? new ViewEvent<AddItemEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Bubble,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "AddItem");

                // Same local-then-field sequence as the other add accessors.
                WeakEventHelper.Add(ref reference, value);
                if (_addItemEvent == null)
                {
                    _addItemEvent = reference;
                }
            }
            remove
            {
                WeakEventHelper.Remove(ref _addItemEvent, value);
            }
        }

        /// <summary>
        /// Explicit bridge to the overridable OnAddItem.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnAddItem(ListView<TPropertyListEntityView> sender, AddItemEventArgs<TPropertyListEntityView> e)
        {
            OnAddItem(sender, e);
        }

        internal virtual void OnAddItem(ListView<TPropertyListEntityView> sender, AddItemEventArgs<TPropertyListEntityView> e)
        {
            // The trace receives the field, which may be null.
            TraceData.EventInvoke_IsNullEvent(_addItemEvent, sender, this, "AddItem");

            // With no subscriber the call does nothing beyond the trace.
            if (_addItemEvent != null)
            {
                this.Invoke(ref _addItemEvent, sender, e);
            }
        }

        #endregion AddItem

        //---------------------------------------------------------------
        //
        // PreviewInsertItem 
        //
        //---------------------------------------------------------------
        #region PreviewInsertItem
        private ViewEvent<PreviewInsertItemEventArgs<TPropertyListEntityView>> _previewInsertItemEvent;
        /// <summary>
        /// Direct-routed preview event for insertion; InsertItem is its Bubble-routed counterpart.
        /// </summary>
        public event EventHandler<PreviewInsertItemEventArgs<TPropertyListEntityView>> PreviewInsertItem
        {
            add
            {
                // Built only on the first subscription, with the name "PreviewInsertItem".
                var reference = _previewInsertItemEvent ?? new ViewEvent<PreviewInsertItemEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Direct,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "PreviewInsertItem");

                // Adds through the local reference, then fills the field if it was empty.
                WeakEventHelper.Add(ref reference, value);
                if (_previewInsertItemEvent == null)
                {
                    _previewInsertItemEvent = reference;
                }
            }
            remove
            {
                WeakEventHelper.Remove(ref _previewInsertItemEvent, value);
            }
        }

        /// <summary>
        /// Forwards the ListView's call unchanged.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnPreviewInsertItem(ListView<TPropertyListEntityView> sender, PreviewInsertItemEventArgs<TPropertyListEntityView> e)
        {
            OnPreviewInsertItem(sender, e);
        }

        internal virtual void OnPreviewInsertItem(ListView<TPropertyListEntityView> sender, PreviewInsertItemEventArgs<TPropertyListEntityView> e)
        {
            // Traced with the same literal as the ViewEvent name.
            TraceData.EventInvoke_IsNullEvent(_previewInsertItemEvent, sender, this, "PreviewInsertItem");

            if (_previewInsertItemEvent != null)
            {
                // Invokes with the ListView as sender.
                this.Invoke(ref _previewInsertItemEvent, sender, e);
            }
        }

        #endregion PreviewInsertItem

        //---------------------------------------------------------------
        //
        // InsertItem 
        //
        //---------------------------------------------------------------
        #region InsertItem
        private ViewEvent<InsertItemEventArgs<TPropertyListEntityView>> _insertItemEvent;
        /// <summary>
        /// Bubble-routed notification about an inserted item.
        /// </summary>
        public event EventHandler<InsertItemEventArgs<TPropertyListEntityView>> InsertItem
        {
            add
            {
                // ViewEvent named "InsertItem", created lazily.
                var reference = _insertItemEvent ?? new ViewEvent<InsertItemEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Bubble,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "InsertItem");

                // Handler registration follows the shared add sequence.
                WeakEventHelper.Add(ref reference, value);
                if (_insertItemEvent == null)
                {
                    _insertItemEvent = reference;
                }
            }
            remove
            {
                WeakEventHelper.Remove(ref _insertItemEvent, value);
            }
        }

        /// <summary>
        /// Explicit entry point for ListView.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnInsertItem(ListView<TPropertyListEntityView> sender, InsertItemEventArgs<TPropertyListEntityView> e)
        {
            OnInsertItem(sender, e);
        }

        internal virtual void OnInsertItem(ListView<TPropertyListEntityView> sender, InsertItemEventArgs<TPropertyListEntityView> e)
        {
            // Tracing happens before the null check, as in every On* method here.
            TraceData.EventInvoke_IsNullEvent(_insertItemEvent, sender, this, "InsertItem");

            // Nothing is invoked when there is no subscriber.
            if (_insertItemEvent != null)
            {
                this.Invoke(ref _insertItemEvent, sender, e);
            }
        }

        #endregion InsertItem

        //---------------------------------------------------------------
        //
        // PreviewDeleteItems 
        //
        //---------------------------------------------------------------
        #region PreviewDeleteItems
        private ViewEvent<PreviewDeleteItemsEventArgs<TPropertyListEntityView>> _previewDeleteItemsEvent;
        /// <summary>
        /// Direct-routed preview event for deleting items; DeleteItems is its Bubble-routed
        /// counterpart.
        /// </summary>
        public event EventHandler<PreviewDeleteItemsEventArgs<TPropertyListEntityView>> PreviewDeleteItems
        {
            add
            {
                // Lazily created ViewEvent named "PreviewDeleteItems".
                var reference = _previewDeleteItemsEvent ?? new ViewEvent<PreviewDeleteItemsEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Direct,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "PreviewDeleteItems");

                // Registration goes through the local, then the field is set if it was null.
                WeakEventHelper.Add(ref reference, value);
                if (_previewDeleteItemsEvent == null)
                {
                    _previewDeleteItemsEvent = reference;
                }
            }
            remove
            {
                WeakEventHelper.Remove(ref _previewDeleteItemsEvent, value);
            }
        }

        /// <summary>
        /// Forwards to the overridable internal method.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnPreviewDeleteItems(ListView<TPropertyListEntityView> sender, PreviewDeleteItemsEventArgs<TPropertyListEntityView> e)
        {
            OnPreviewDeleteItems(sender, e);
        }

        internal virtual void OnPreviewDeleteItems(ListView<TPropertyListEntityView> sender, PreviewDeleteItemsEventArgs<TPropertyListEntityView> e)
        {
            // Traced even when no handler exists.
            TraceData.EventInvoke_IsNullEvent(_previewDeleteItemsEvent, sender, this, "PreviewDeleteItems");

            if (_previewDeleteItemsEvent != null)
            {
                // Handlers share one args instance with the ListView that raised the event.
                this.Invoke(ref _previewDeleteItemsEvent, sender, e);
            }
        }

        #endregion PreviewDeleteItems

        //---------------------------------------------------------------
        //
        // DeleteItems 
        //
        //---------------------------------------------------------------
        #region DeleteItems
        private ViewEvent<DeleteItemsEventArgs<TPropertyListEntityView>> _deleteItemsEvent;
        /// <summary>
        /// Bubble-routed notification about deleted items.
        /// </summary>
        public event EventHandler<DeleteItemsEventArgs<TPropertyListEntityView>> DeleteItems
        {
            add
            {
                // ViewEvent named "DeleteItems" with Bubble routing.
                var reference = _deleteItemsEvent ?? new ViewEvent<DeleteItemsEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Bubble,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "DeleteItems");

                // Same add sequence as the other events.
                WeakEventHelper.Add(ref reference, value);
                if (_deleteItemsEvent == null)
                {
                    _deleteItemsEvent = reference;
                }
            }
            remove
            {
                WeakEventHelper.Remove(ref _deleteItemsEvent, value);
            }
        }

        /// <summary>
        /// Interface bridge for ListView.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnDeleteItems(ListView<TPropertyListEntityView> sender, DeleteItemsEventArgs<TPropertyListEntityView> e)
        {
            OnDeleteItems(sender, e);
        }

        internal virtual void OnDeleteItems(ListView<TPropertyListEntityView> sender, DeleteItemsEventArgs<TPropertyListEntityView> e)
        {
            // The trace literal matches the ViewEvent name.
            TraceData.EventInvoke_IsNullEvent(_deleteItemsEvent, sender, this, "DeleteItems");

            // No handler means no invocation.
            if (_deleteItemsEvent != null)
            {
                this.Invoke(ref _deleteItemsEvent, sender, e);
            }
        }

        #endregion DeleteItems

        //---------------------------------------------------------------
        //
        // DeleteRequestMessage 
        //
        //---------------------------------------------------------------
        #region DeleteRequestMessage
        private ViewEvent<DeleteRequestMessageEventArgs<TPropertyListEntityView>> _deleteRequestMessageEvent;
        /// <summary>
        /// Bubble-routed message event for a delete request; its args are raised by the ListView.
        /// </summary>
        public event EventHandler<DeleteRequestMessageEventArgs<TPropertyListEntityView>> DeleteRequestMessage
        {
            add
            {
                // Created lazily with the name "DeleteRequestMessage".
                var reference = _deleteRequestMessageEvent ?? new ViewEvent<DeleteRequestMessageEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Bubble,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "DeleteRequestMessage");

                // Handler added through the local before the field is set.
                WeakEventHelper.Add(ref reference, value);
                if (_deleteRequestMessageEvent == null)
                {
                    _deleteRequestMessageEvent = reference;
                }
            }
            remove
            {
                WeakEventHelper.Remove(ref _deleteRequestMessageEvent, value);
            }
        }

        /// <summary>
        /// Forwards the ListView's call.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnDeleteRequestMessage(ListView<TPropertyListEntityView> sender, DeleteRequestMessageEventArgs<TPropertyListEntityView> e)
        {
            OnDeleteRequestMessage(sender, e);
        }

        internal virtual void OnDeleteRequestMessage(ListView<TPropertyListEntityView> sender, DeleteRequestMessageEventArgs<TPropertyListEntityView> e)
        {
            // Traced before the subscriber check.
            TraceData.EventInvoke_IsNullEvent(_deleteRequestMessageEvent, sender, this, "DeleteRequestMessage");

            // With no handler nothing is invoked and the args are left as the ListView built them.
            if (_deleteRequestMessageEvent != null)
            {
                this.Invoke(ref _deleteRequestMessageEvent, sender, e);
            }
        }

        #endregion DeleteRequestMessage

        //---------------------------------------------------------------
        //
        // CancelRequestMessage 
        //
        //---------------------------------------------------------------
        #region CancelRequestMessage
        private ViewEvent<CancelRequestMessageEventArgs<TPropertyListEntityView>> _cancelRequestMessageEvent;
        /// <summary>
        /// Bubble-routed message event for a cancel request.
        /// </summary>
        public event EventHandler<CancelRequestMessageEventArgs<TPropertyListEntityView>> CancelRequestMessage
        {
            add
            {
                // Lazily built ViewEvent named "CancelRequestMessage".
                var reference = _cancelRequestMessageEvent ?? new ViewEvent<CancelRequestMessageEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Bubble,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "CancelRequestMessage");

                // Same add sequence as the other accessors.
                WeakEventHelper.Add(ref reference, value);
                if (_cancelRequestMessageEvent == null)
                {
                    _cancelRequestMessageEvent = reference;
                }
            }
            remove
            {
                WeakEventHelper.Remove(ref _cancelRequestMessageEvent, value);
            }
        }

        /// <summary>
        /// Explicit entry point used by ListView.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnCancelRequestMessage(ListView<TPropertyListEntityView> sender, CancelRequestMessageEventArgs<TPropertyListEntityView> e)
        {
            OnCancelRequestMessage(sender, e);
        }

        internal virtual void OnCancelRequestMessage(ListView<TPropertyListEntityView> sender, CancelRequestMessageEventArgs<TPropertyListEntityView> e)
        {
            // Trace with the matching literal, even when the field is null.
            TraceData.EventInvoke_IsNullEvent(_cancelRequestMessageEvent, sender, this, "CancelRequestMessage");

            // Invokes only when a ViewEvent exists.
            if (_cancelRequestMessageEvent != null)
            {
                this.Invoke(ref _cancelRequestMessageEvent, sender, e);
            }
        }

        #endregion CancelRequestMessage
        //---------------------------------------------------------------
        //
        //  SortDescriptionsChanged
        //
        //---------------------------------------------------------------
        #region SortDescriptionsChanged
        private ViewEvent<NotifyCollectionChangedEventArgs<TPropertyListEntityView>> _sortDescriptionsChangedEvent;
        /// <summary>
        /// Bubble-routed notification that reuses NotifyCollectionChangedEventArgs, as
        /// GroupDescriptionsChanged does, so both events carry the same args type.
        /// </summary>
        public event EventHandler<NotifyCollectionChangedEventArgs<TPropertyListEntityView>> SortDescriptionsChanged
        {
            add
            {
                // ViewEvent named "SortDescriptionsChanged", created on the first subscription.
                var reference = _sortDescriptionsChangedEvent ?? new ViewEvent<NotifyCollectionChangedEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Bubble,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "SortDescriptionsChanged");

                // Handler registration follows the shared add pattern.
                WeakEventHelper.Add(ref reference, value);
                if (_sortDescriptionsChangedEvent == null)
                {
                    _sortDescriptionsChangedEvent = reference;
                }
            }
            remove
            {
                WeakEventHelper.Remove(ref _sortDescriptionsChangedEvent, value);
            }
        }

        /// <summary>
        /// Forwards the ListView's sort notification.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnSortDescriptionsChanged(ListView<TPropertyListEntityView> sender, NotifyCollectionChangedEventArgs<TPropertyListEntityView> e)
        {
            OnSortDescriptionsChanged(sender, e);
        }

        internal virtual void OnSortDescriptionsChanged(ListView<TPropertyListEntityView> sender, NotifyCollectionChangedEventArgs<TPropertyListEntityView> e)
        {
            // Traced before the null check.
            TraceData.EventInvoke_IsNullEvent(_sortDescriptionsChangedEvent, sender, this, "SortDescriptionsChanged");

            // No subscriber means the notification stops here.
            if (_sortDescriptionsChangedEvent != null)
            {
                this.Invoke(ref _sortDescriptionsChangedEvent, sender, e);
            }
        }
        #endregion SortDescriptionsChanged

        //---------------------------------------------------------------
        //
        //  GroupDescriptionsChanged
        //
        //---------------------------------------------------------------
        #region GroupDescriptionsChanged
        private ViewEvent<NotifyCollectionChangedEventArgs<TPropertyListEntityView>> _groupDescriptionsChangedEvent;
        /// <summary>
        /// Bubble-routed; it shares its args type with SortDescriptionsChanged but has its own
        /// field, so handlers of one never receive the other.
        /// </summary>
        public event EventHandler<NotifyCollectionChangedEventArgs<TPropertyListEntityView>> GroupDescriptionsChanged
        {
            add
            {
                // ViewEvent named "GroupDescriptionsChanged".
                var reference = _groupDescriptionsChangedEvent ?? new ViewEvent<NotifyCollectionChangedEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Bubble,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "GroupDescriptionsChanged");

                // Adds through the local reference, then fills the field if it was null.
                WeakEventHelper.Add(ref reference, value);
                if (_groupDescriptionsChangedEvent == null)
                {
                    _groupDescriptionsChangedEvent = reference;
                }
            }
            remove
            {
                WeakEventHelper.Remove(ref _groupDescriptionsChangedEvent, value);
            }
        }

        /// <summary>
        /// Interface bridge for the grouping notification.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnGroupDescriptionsChanged(ListView<TPropertyListEntityView> sender, NotifyCollectionChangedEventArgs<TPropertyListEntityView> e)
        {
            OnGroupDescriptionsChanged(sender, e);
        }

        internal virtual void OnGroupDescriptionsChanged(ListView<TPropertyListEntityView> sender, NotifyCollectionChangedEventArgs<TPropertyListEntityView> e)
        {
            // Traced with the literal that matches the ViewEvent name.
            TraceData.EventInvoke_IsNullEvent(_groupDescriptionsChangedEvent, sender, this, "GroupDescriptionsChanged");

            // Invokes only when a ViewEvent exists.
            if (_groupDescriptionsChangedEvent != null)
            {
                this.Invoke(ref _groupDescriptionsChangedEvent, sender, e);
            }
        }
        #endregion GroupDescriptionsChanged


        //---------------------------------------------------------------
        //
        //  ManageSelectedItems
        //
        //---------------------------------------------------------------
        #region ManageSelectedItems
        private ViewEvent<SelectedItemsWeakEventArgs<TPropertyListEntityView>> _manageSelectedItemsEvent;
        /// <summary>
        /// Unlike the other events this one is internal, so only code in this assembly can
        /// subscribe; whether it has been subscribed is also reported to the ListView through
        /// IsManageSelectedItems.
        /// </summary>
        internal event EventHandler<SelectedItemsWeakEventArgs<TPropertyListEntityView>> ManageSelectedItems
        {
            add
            {
                // Bubble-routed ViewEvent named "ManageSelectedItems", created lazily.
                var reference = _manageSelectedItemsEvent ?? new ViewEvent<SelectedItemsWeakEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Bubble,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "ManageSelectedItems");

                // Filling the field here is also what makes IsManageIsSelected start returning
                // true.
                WeakEventHelper.Add(ref reference, value);
                if (_manageSelectedItemsEvent == null)
                {
                    _manageSelectedItemsEvent = reference;
                }
            }
            remove
            {
                // Removal passes the field by reference, so any change the helper makes to it
                // directly affects what IsManageIsSelected returns.
                WeakEventHelper.Remove(ref _manageSelectedItemsEvent, value);
            }
        }

        /// <summary>
        /// Forwards the ListView's call to the overridable method.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnManageSelectedItems(ListView<TPropertyListEntityView> sender, SelectedItemsWeakEventArgs<TPropertyListEntityView> e)
        {
            OnManageSelectedItems(sender, e);
        }

        internal virtual void OnManageSelectedItems(ListView<TPropertyListEntityView> sender, SelectedItemsWeakEventArgs<TPropertyListEntityView> e)
        {
            // Traced even with no subscriber.
            TraceData.EventInvoke_IsNullEvent(_manageSelectedItemsEvent, sender, this, "ManageSelectedItems");

            if (_manageSelectedItemsEvent != null)
            {
                // Handlers receive the SelectedItemsWeakEventArgs built by the ListView.
                this.Invoke(ref _manageSelectedItemsEvent, sender, e);
            }
        }

        /// <summary>
        /// Neither sender nor e is used; the answer depends only on this descriptor's field.
        /// </summary>
        bool IListPropertyDescriptorInternal<TPropertyListEntityView>.IsManageSelectedItems(ListView<TPropertyListEntityView> sender, WeakEventArgs e)
        {
            return IsManageIsSelected();
        }

        private bool IsManageIsSelected()
        {
            // True once the first subscription has stored a ViewEvent; whether it becomes false
            // again after the last removal depends on WeakEventHelper.Remove, which receives the
            // field by reference.
            return _manageSelectedItemsEvent != null;
        }
        #endregion ManageSelectedItems


        //---------------------------------------------------------------
        //
        //  ListCreated 
        //
        //---------------------------------------------------------------
        #region ListCreated
        private ViewEvent<ListPropertyEventArgs<TPropertyListEntityView>> _createdEvent;
        /// <summary>
        /// The event is named Created, although its region is ListCreated; the string given to the
        /// ViewEvent and to the trace is "Created".
        /// </summary>
        public event EventHandler<ListPropertyEventArgs<TPropertyListEntityView>> Created
        {
            add
            {
                // Bubble-routed ViewEvent created on the first subscription.
                var reference = _createdEvent ?? new ViewEvent<ListPropertyEventArgs<TPropertyListEntityView>>(
                    RoutingStrategy.Bubble,
                    TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
                    typeof(ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>), "Created");

                // Same local-then-field add sequence.
                WeakEventHelper.Add(ref reference, value);
                if (_createdEvent == null)
                {
                    _createdEvent = reference;
                }
            }
            remove
            {
                WeakEventHelper.Remove(ref _createdEvent, value);
            }
        }

        /// <summary>
        /// Entry point through which ListView reports that the list has been created.
        /// </summary>
        void IListPropertyDescriptorInternal<TPropertyListEntityView>.OnCreated(ListView<TPropertyListEntityView> sender, ListPropertyEventArgs<TPropertyListEntityView> e)
        {
            OnCreated(sender, e);
        }

        internal virtual void OnCreated(ListView<TPropertyListEntityView> sender, ListPropertyEventArgs<TPropertyListEntityView> e)
        {
            // Traced before the subscriber check.
            TraceData.EventInvoke_IsNullEvent(_createdEvent, sender, this, "Created");

            // Invokes only when a handler was added.
            if (_createdEvent != null)
            {
                this.Invoke(ref _createdEvent, sender, e);
            }
        }
        #endregion ListCreated
        #endregion Events

        
        /// <summary>
        /// Derived classes return the entities removed from the given ListView; the result is typed
        /// IList&lt;TPropertyListEntity&gt; rather than a ReadOnlyCollection, which matters for the
        /// non-generic bridge below.
        /// </summary>
        public abstract IList<TPropertyListEntity> GetRemovedItems(ListView<TPropertyListEntityView> items);

        /// <summary>
        /// Derived classes return the modified entities of the given ListView as a read-only
        /// collection.
        /// </summary>
        public abstract ReadOnlyCollection<TPropertyListEntity> GetModifiedItems(ListView<TPropertyListEntityView> items);

        /// <summary>
        /// Derived classes return the added entities of the given ListView as a read-only
        /// collection.
        /// </summary>
        public abstract ReadOnlyCollection<TPropertyListEntity> GetAddedItems(ListView<TPropertyListEntityView> items);

        IList IListPropertyDescriptor<TPropertyListEntityView>.GetRemovedItems(ListView<TPropertyListEntityView> items)
        {
            // The explicit cast to non-generic IList succeeds only when the runtime list also
            // implements IList, as List<T> and arrays do; any other IList<T> implementation throws
            // InvalidCastException here.
            return (IList)GetRemovedItems(items);
        }

        IList IListPropertyDescriptor<TPropertyListEntityView>.GetModifiedItems(ListView<TPropertyListEntityView> items)
        {
            // ReadOnlyCollection<T> implements the non-generic IList, so no runtime cast is
            // needed.
            return GetModifiedItems(items);
        }

        IList IListPropertyDescriptor<TPropertyListEntityView>.GetAddedItems(ListView<TPropertyListEntityView> items)
        {
            // Same implicit conversion as for the modified items.
            return GetAddedItems(items);
        }

        Type IPropertyDescriptorTypeProvider.GetViewType()
        {
            // Reports the element view type of the list, not TListEntityView, the type of the list
            // property itself.
            return typeof(TPropertyListEntityView);
        }

        /// <summary>
        /// Starts from the library-wide default in ExtendedConst, read when each descriptor is
        /// constructed.
        /// </summary>
        private bool _canDeferredIndexing = ExtendedConst.DefaultCanDeferredIndexing;

        /// <summary>
        /// The setter only stores the flag and raises nothing, so readers of the descriptor see the
        /// new value only the next time they query it.
        /// </summary>
        public bool CanDeferredIndexing
        {
            get { return _canDeferredIndexing; }
            set { _canDeferredIndexing = value; }
        }

        /// <summary>
        /// Initialized from ExtendedConst.DefaultCanListMoveToFirstWhenCreated when the descriptor
        /// is constructed.
        /// </summary>
        private bool _canMoveToFirstWhenCreated = ExtendedConst.DefaultCanListMoveToFirstWhenCreated;

        /// <summary>
        /// Gets or sets whether the list should move to first position,
        /// when it has been created
        /// Defaults to <see cref="ExtendedConst.DefaultCanListMoveToFirstWhenCreated"/>.
        /// </summary>
        public bool CanMoveToFirstWhenCreated
        {
            get { return _canMoveToFirstWhenCreated; }
            // The value is only stored here; no notification is raised.
            set { _canMoveToFirstWhenCreated = value; }
        }

        ///<summary>
        /// This method is used to initialize the property.
        /// This method manages the creation of the view.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void CreateViewFromEntity(TEntityView hostView, IList<TPropertyListEntity> entityList)
        {
            // hostView is required, but entityList may be null, which detaches the previous import
            // view further down.
            if (hostView == null)
                throw new System.ArgumentNullException(@"hostView");

            // The property is looked up on the entity's runtime type, so a public property
            // declared on a derived entity class is also found.
            var entity = hostView.Entity;
            var property = entity.GetType().GetProperty(Name);
            // A read-only entity property is rejected before any editing starts, so nothing has
            // been changed when NotSupportedException is thrown.
            if (property.CanWrite == false)
                throw new System.NotSupportedException(string.Format(CultureInfo.CurrentCulture, "You need a setter on the property '{0}' business.", Name));

            try
            {
                // Editing on the host view begins before the old import view is inspected or the
                // new list is assigned.
                hostView.BeginEdit();
            }
            catch (IWWarningException)
            {
                // An IWWarningException from BeginEdit ends the method silently: the entity keeps
                // its list and no property change is raised.
                return;
            }

            // The current import view is read before the entity's list is replaced, so the
            // previous view can still be cancelled and detached afterwards.
            var importView = GetValue(hostView);
            try
            {
                if (importView != null)
                {
                    // on fait un cancel edit pour être sûr que la liste importee ne garde pas l etat 
                    // Modif (items, newItemPlaceHolder)
                    var ieo = importView as Lanlavik.Data.IEditableObject;
                    // If the import view is not editable itself, the code falls back to a
                    // primitive-view adapter.
                    if (ieo == null)
                    {
                        var lvpca = importView as IListPrimitiveViewAdapterInternal;
                        if (lvpca != null)
                        {
                            // For an adapter, the object that gets cancelled is its
                            // PrimitiveViews, not the adapter.
                            ieo = lvpca.PrimitiveViews;
                        }
                    }

                    // When the view is neither editable nor an adapter, no cancel happens and the
                    // assignment goes ahead.
                    if (ieo != null)
                    {
                        ieo.CancelEdit();
                    }
                }
            }
            catch (IWWarningException)
            {
                // A warning during CancelEdit also aborts without assigning the list or raising
                // the change, even though BeginEdit has already run.
                return;
            }

            // Affectation de la liste dans l'entity
            property.SetValue(entity, entityList, null);

            // Detach Old List container
            if (entityList == null && importView != null)
            {
                ((IOwnedBindableObjectBaseInternal)importView).ResetOwner();
            }

            // Reached on every path that assigns the list, including a null entityList. Before
            // this call, a null list with an existing import view resets that view's owner through
            // a cast to IOwnedBindableObjectBaseInternal, which requires the old view to implement
            // that interface. Example: with a current view V and entityList null, V is cancelled,
            // the entity property is set to null, V's owner is reset and the change is then
            // raised.
            RaiseProperty(hostView);
        }
    }

}
