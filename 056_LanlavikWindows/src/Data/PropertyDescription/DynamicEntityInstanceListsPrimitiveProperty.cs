/*
 * Exposes nineteen list-view notifications (filtering, current item, add, insert, delete, delete
 * and cancel requests, sort, group, selection, creation and item changes) on an input property
 * descriptor built around DynamicView with an object value type. Each notification is backed by a
 * private ViewEvent field that stays null until the first handler subscribes. The add accessor
 * creates that instance from a routing strategy, the EventStatic|InstanceView target flags, the
 * closed ListPropertyDescriptor owner type and the event's name, then hands the handler to
 * WeakEventHelper. The internal On... methods are the raise path: they forward sender and args to
 * Invoke only when the field exists. The five events named Preview... use Tunnel routing and the
 * other fourteen use Bubble.
 */
using System;

using Lanlavik.Data;
using Lanlavik.ComponentModel;

using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{
  /// <summary>
  /// A list description associated to a PrimitiveList view.
  /// </summary>
  public class DynamicEntityInstanceListsPrimitiveProperty : InputPropertyDescriptor
  {
    #region Events
    #region PreFilter

    /// <summary>
    /// Null until PreviewFilter gets its first handler. While it is null, OnPreviewFilter takes its
    /// fallback branch instead of invoking anything.
    /// </summary>
    private ViewEvent<WeakEventArgs> _previewFilterEvent = null;

    /// <summary>
    /// Raised before an item is filtered.
		/// <para/>(add or remove).
    /// </summary>
    public event EventHandler<WeakEventArgs> PreviewFilter
    {
      // Builds or reuses the ViewEvent in a local first, so the field is written only once, after
      // WeakEventHelper.Add has registered the handler. If the field already held an instance, the
      // local starts as that same instance.
      add
      {
        // The owner type passed here is the closed ListPropertyDescriptor, not this class. All
        // nineteen events use the same owner type and target flags; only the routing strategy and
        // the name string differ between them.
        ViewEvent<WeakEventArgs> tmp = this._previewFilterEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Tunnel,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
						"PreviewFilter"
						);
        // The local is passed by ref, so the helper may replace the instance it refers to before
        // the null check below decides whether to publish it.
        WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );
        // Only the first subscription publishes the new instance. Later subscriptions leave the
        // field as it was, and the same check appears in every add accessor in this class.
        if ( this._previewFilterEvent == null )
        {
          this._previewFilterEvent = tmp;
        }
      }

      // Unlike add, remove hands the field itself to the helper by ref, so any change the helper
      // makes applies to the stored value directly. Removing before any add reaches the helper
      // with a null field.
      remove
      {
        WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _previewFilterEvent, value );
      }
    }

    /// <summary>
    /// Raise path for PreviewFilter, called with the list view doing the filtering. It is the only
    /// On... method here that writes to its arguments when no one has subscribed.
    /// </summary>
    internal void OnPreviewFilter( IListView sender, WeakEventArgs e )
    {
      if ( this._previewFilterEvent != null )
      {
        // The field is passed by ref, matching the pattern used by every other On... method in
        // this class.
        this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._previewFilterEvent, sender, e );
      }
      else
      {
        // With no subscriber, the args return with Handled set to true. A caller that checks
        // Handled therefore sees the same outcome as if a handler had marked it. Every other On...
        // method in this class leaves its args untouched when its field is null.
        e.Handled = true;
      }
    }

    #endregion //PreFilter
    #region PreCurrentItemChange

    /// <summary>
    /// Backs PreviewCurrentItemChange. It stays null, and OnPreviewCurrentItemChange does nothing,
    /// until a handler is added.
    /// </summary>
    private ViewEvent<WeakEventArgs> _previewCurrentItemChangeEvent = null;

    /// <summary>
    /// Occurs before the current item of a data source view changes.
		/// <para/>(add or remove).
    /// </summary>
    public event EventHandler<WeakEventArgs> PreviewCurrentItemChange
    {
      add
      {
        // Same lazy creation as PreviewFilter: Tunnel routing, the shared owner type and target
        // flags, and this event's own name.
        ViewEvent<WeakEventArgs> tmp = _previewCurrentItemChangeEvent ??
          new ViewEvent<WeakEventArgs>( RoutingStrategy.Tunnel,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
            "PreviewCurrentItemChange" );
        WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

        // Publishes the instance only on the first subscription; a second handler joins the
        // already stored ViewEvent.
        if ( this._previewCurrentItemChangeEvent == null )
        {
          this._previewCurrentItemChangeEvent = tmp;
        }
      }

      remove
      {
        // Removing goes through the field by ref, so the helper sees the stored instance rather
        // than a copy in a local.
        WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _previewCurrentItemChangeEvent, value );
      }
    }

    /// <summary>
    /// Unlike OnPreviewFilter, a missing subscriber leaves e exactly as the caller passed it,
    /// including its Handled value.
    /// </summary>
    internal void OnPreviewCurrentItemChange( IListView sender, WeakEventArgs e )
    {
      if ( this._previewCurrentItemChangeEvent != null )
      {
        this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._previewCurrentItemChangeEvent, sender, e );
      }
    }

    #endregion //PreCurrentItemChange

		#region CurrentItemChange

		/// <summary>
		/// Kept separate from the PreviewCurrentItemChange field, so handlers of the preview event
		/// and of this event never share a list.
		/// </summary>
		private ViewEvent<WeakEventArgs> _currentItemChangeEvent = null;

		/// <summary>
		/// Occurs whenever the current item of a data source view changes.
		/// <para/>(add or remove).
		/// </summary>
		public event EventHandler<WeakEventArgs> CurrentItemChange
		{
			add
			{
				// Bubble routing, the strategy used for every event in this class whose name does
				// not start with Preview.
				ViewEvent<WeakEventArgs> tmp = _currentItemChangeEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
						"CurrentItemChange" );
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._currentItemChangeEvent == null )
				{
					this._currentItemChangeEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _currentItemChangeEvent, value );
			}
		}

		/// <summary>
		/// Raises CurrentItemChange for the given list view. When the field is null there is no
		/// Invoke call, so e reaches no handler and is returned unchanged.
		/// </summary>
		internal void OnCurrentItemChange( IListView sender, WeakEventArgs e )
		{
			if ( this._currentItemChangeEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._currentItemChangeEvent, sender, e );
			}
		}

		#endregion //CurrentItemChange
    #region PreAdd

    /// <summary>
    /// Null until PreviewAddItem is subscribed. Only OnPreviewAddItem reads it.
    /// </summary>
    private ViewEvent<WeakEventArgs> _previewAddItemEvent = null;

    /// <summary>
    /// Occurs before a new item is added to the collection underlying a list control.
		/// <para/>(add or remove).
    /// </summary>
    public event EventHandler<WeakEventArgs> PreviewAddItem
    {
      add
      {
        // Tunnel routing, like the other Preview... events. The name string passed here is
        // "PreviewAddItem".
        ViewEvent<WeakEventArgs> tmp = _previewAddItemEvent ??
          new ViewEvent<WeakEventArgs>( RoutingStrategy.Tunnel,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
              "PreviewAddItem"
          );
        // Registers the handler on the local instance, which is either the existing field or the
        // new ViewEvent built just above.
        WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

        if ( this._previewAddItemEvent == null )
        {
          this._previewAddItemEvent = tmp;
        }
      }

      remove
      {
        WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _previewAddItemEvent, value );
      }
    }

    /// <summary>
    /// Pairs with OnAddItem. Both take the same sender and args types, but each invokes only its
    /// own field, so handlers of one never see the other's raises.
    /// </summary>
    internal void OnPreviewAddItem( IListView sender, WeakEventArgs e )
    {
      if ( this._previewAddItemEvent != null )
      {
        this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._previewAddItemEvent, sender, e );
      }
    }

    #endregion //PreAdd
    #region Add

    /// <summary>
    /// Backs AddItem. It is created on the first add accessor call and read only by OnAddItem.
    /// </summary>
    private ViewEvent<WeakEventArgs> _addItemEvent = null;

    /// <summary>
    /// Occurs after a new item has been added to the collection underlying a list control.
		/// <para/>(add or remove).
    /// </summary>
    public event EventHandler<WeakEventArgs> AddItem
    {
      add
      {
        // Bubble routing with the name "AddItem"; otherwise identical to the PreviewAddItem
        // construction.
        ViewEvent<WeakEventArgs> tmp = _addItemEvent ??
          new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
							"AddItem" );
        WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

        if ( this._addItemEvent == null )
        {
          this._addItemEvent = tmp;
        }
      }

      remove
      {
        WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _addItemEvent, value );
      }
    }

    /// <summary>
    /// With no subscriber this returns without touching e. With one or more, the whole call is
    /// delegated to Invoke with the field passed by ref.
    /// </summary>
    internal void OnAddItem( IListView sender, WeakEventArgs e )
    {
      if ( this._addItemEvent != null )
      {
        this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._addItemEvent, sender, e );
      }
    }

    #endregion //Add
    #region PreInsert

    /// <summary>
    /// Backs PreviewInsertItem. It is null until first subscription, and OnPreviewInsertItem is a
    /// no-op until then.
    /// </summary>
    private ViewEvent<WeakEventArgs> _previewInsertItemEvent = null;

    /// <summary>
    /// Occurs before a new item is inserted to the collection.
		/// <para/>(add or remove).
    /// </summary>
    public event EventHandler<WeakEventArgs> PreviewInsertItem
    {
      add
      {
        // Tunnel routing with the name "PreviewInsertItem"; the owner type and target flags match
        // every other event here.
        ViewEvent<WeakEventArgs> tmp = _previewInsertItemEvent ??
          new ViewEvent<WeakEventArgs>( RoutingStrategy.Tunnel,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
                "PreviewInsertItem"
          );
        WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

        if ( this._previewInsertItemEvent == null )
        {
          this._previewInsertItemEvent = tmp;
        }
      }

      remove
      {
        WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _previewInsertItemEvent, value );
      }
    }

    /// <summary>
    /// Raise path for the insert preview. It follows the same null check as the add preview, and
    /// its args come back unchanged when no handler exists.
    /// </summary>
    internal void OnPreviewInsertItem( IListView sender, WeakEventArgs e )
    {
      if ( this._previewInsertItemEvent != null )
      {
        this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._previewInsertItemEvent, sender, e );
      }
    }

    #endregion //PreInsert
		#region Insert

		/// <summary>
		/// Backs InsertItem, the Bubble-routed counterpart of PreviewInsertItem.
		/// </summary>
		private ViewEvent<WeakEventArgs> _insertItemEvent = null;

		/// <summary>
		/// Occurs after a new item has been inserted to the collection.
		/// <para/>(add or remove).
		/// </summary>
		public event EventHandler<WeakEventArgs> InsertItem
		{
			add
			{
				ViewEvent<WeakEventArgs> tmp = _insertItemEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
								"InsertItem" );
				// The handler joins the local instance; the field is set from it only if it was
				// still null.
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._insertItemEvent == null )
				{
					this._insertItemEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _insertItemEvent, value );
			}
		}

		/// <summary>
		/// Raises InsertItem for the given list view. It is a no-op while the field is null.
		/// </summary>
		internal void OnInsertItem( IListView sender, WeakEventArgs e )
		{
			if ( this._insertItemEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._insertItemEvent, sender, e );
			}
		}

		#endregion //Insert
		#region PreRemove

		/// <summary>
		/// Backs PreviewDeleteItems. It is null until the first handler is added.
		/// </summary>
		private ViewEvent<WeakEventArgs> _previewDeleteItemsEvent = null;

		/// <summary>
		/// Occurs before an item is removed from the collection underlying a list control, or when the entire collection is refreshed.
		/// <para/>(add or remove).
		/// </summary>
		public event EventHandler<WeakEventArgs> PreviewDeleteItems
		{
			add
			{
				// Tunnel routing with the name "PreviewDeleteItems".
				ViewEvent<WeakEventArgs> tmp = _previewDeleteItemsEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Tunnel,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
							"PreviewDeleteItems"
				);
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._previewDeleteItemsEvent == null )
				{
					this._previewDeleteItemsEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _previewDeleteItemsEvent, value );
			}
		}

		/// <summary>
		/// Raises the delete preview. Like every On... method apart from OnPreviewFilter, it sets
		/// nothing on e when nobody listens.
		/// </summary>
		internal void OnPreviewDeleteItems( IListView sender, WeakEventArgs e )
		{
			if ( this._previewDeleteItemsEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._previewDeleteItemsEvent, sender, e );
			}
		}

		#endregion //PreRemove
		#region Remove

		/// <summary>
		/// Backs DeleteItems, the Bubble-routed counterpart of PreviewDeleteItems.
		/// </summary>
		private ViewEvent<WeakEventArgs> _deleteItemsEvent = null;

		/// <summary>
		/// Occurs whenever an item is removed from the collection underlying a list control, or when the entire collection is refreshed.
		/// <para/>(add or remove).
		/// </summary>
		public event EventHandler<WeakEventArgs> DeleteItems
		{
			add
			{
				ViewEvent<WeakEventArgs> tmp = _deleteItemsEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
								"DeleteItems" );
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._deleteItemsEvent == null )
				{
					this._deleteItemsEvent = tmp;
				}
			}

			remove
			{
				// Removes through the field by ref, as every remove accessor here does.
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _deleteItemsEvent, value );
			}
		}

		/// <summary>
		/// Raises DeleteItems. It is a no-op while no handler has ever been added.
		/// </summary>
		internal void OnDeleteItems( IListView sender, WeakEventArgs e )
		{
			if ( this._deleteItemsEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._deleteItemsEvent, sender, e );
			}
		}

		#endregion //Remove
		#region DeleteRequestMessage

		/// <summary>
		/// Backs DeleteRequestMessage. Although it carries a request rather than a completed
		/// change, its name has no Preview prefix and it is created with Bubble routing.
		/// </summary>
		private ViewEvent<WeakEventArgs> _deleteRequestMessageEvent = null;

		/// <summary>
		/// Is raised when the user would like to remove some instances from a collection.
		/// <para/>(add or remove).
		/// </summary>
		public event EventHandler<WeakEventArgs> DeleteRequestMessage
		{
			add
			{
				// Bubble routing with the name "DeleteRequestMessage"; the owner type and flags
				// are unchanged.
				ViewEvent<WeakEventArgs> tmp = _deleteRequestMessageEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
							"DeleteRequestMessage"
						);
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._deleteRequestMessageEvent == null )
				{
					this._deleteRequestMessageEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _deleteRequestMessageEvent, value );
			}
		}

		/// <summary>
		/// Raises the delete request for the given list view. It does nothing when the field is
		/// null.
		/// </summary>
		internal void OnDeleteRequestMessage( IListView sender, WeakEventArgs e )
		{
			if ( this._deleteRequestMessageEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._deleteRequestMessageEvent, sender, e );
			}
		}

		#endregion //DeleteRequestMessage
		#region CancelRequestMessage

		/// <summary>
		/// Backs CancelRequestMessage, which is also Bubble-routed because its name lacks the
		/// Preview prefix.
		/// </summary>
		private ViewEvent<WeakEventArgs> _cancelRequestMessageEvent = null;

		/// <summary>
		/// Raised when a cancel edit event is raised on the collection.
		/// <para/>(add or remove).
		/// </summary>
		public event EventHandler<WeakEventArgs> CancelRequestMessage
		{
			add
			{
				// Same construction as DeleteRequestMessage apart from the name string.
				ViewEvent<WeakEventArgs> tmp = _cancelRequestMessageEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
							"CancelRequestMessage"
						);
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._cancelRequestMessageEvent == null )
				{
					this._cancelRequestMessageEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _cancelRequestMessageEvent, value );
			}
		}

		/// <summary>
		/// Raises CancelRequestMessage. Without a field there is no Invoke call and e is untouched.
		/// </summary>
		internal void OnCancelRequestMessage( IListView sender, WeakEventArgs e )
		{
			if ( this._cancelRequestMessageEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._cancelRequestMessageEvent, sender, e );
			}
		}

		#endregion //CancelRequestMessage

		#region SortDescriptionsChange

		/// <summary>
		/// Backs SortDescriptionsChanged. It is null until the first handler is added.
		/// </summary>
		private ViewEvent<WeakEventArgs> _sortDescriptionsChangedEvent = null;

		/// <summary>
		/// Occurs when sort descriptions are modified.
		/// <para/>(add or remove).
		/// </summary>
		public event EventHandler<WeakEventArgs> SortDescriptionsChanged
		{
			add
			{
				// Bubble routing with the name "SortDescriptionsChanged".
				ViewEvent<WeakEventArgs> tmp = _sortDescriptionsChangedEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
						"SortDescriptionsChanged"
					);
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._sortDescriptionsChangedEvent == null )
				{
					this._sortDescriptionsChangedEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _sortDescriptionsChangedEvent, value );
			}
		}

		/// <summary>
		/// This is the only virtual On... method in the class, so a subclass can override how
		/// SortDescriptionsChanged is raised. The other raise methods are fixed.
		/// </summary>
		internal virtual void OnSortDescriptionsChanged( IListView sender, WeakEventArgs e )
		{
			if ( this._sortDescriptionsChangedEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._sortDescriptionsChangedEvent, sender, e );
			}
		}

		#endregion //SortDescriptionsChange
		#region GroupDescriptionsChange

		/// <summary>
		/// Backs GroupDescriptionsChanged. Its lifecycle matches the sort event's field.
		/// </summary>
		private ViewEvent<WeakEventArgs> _groupDescriptionsChangedEvent = null;

		/// <summary>
		/// Occurs when group descriptions are modified.
		/// <para/>(add or remove).
		/// </summary>
		public event EventHandler<WeakEventArgs> GroupDescriptionsChanged
		{
			add
			{
				// Bubble routing with the name "GroupDescriptionsChanged".
				ViewEvent<WeakEventArgs> tmp = _groupDescriptionsChangedEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
						"GroupDescriptionsChanged"
					);
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._groupDescriptionsChangedEvent == null )
				{
					this._groupDescriptionsChangedEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _groupDescriptionsChangedEvent, value );
			}
		}

		/// <summary>
		/// Raises GroupDescriptionsChanged. Unlike the sort counterpart it is not virtual.
		/// </summary>
		internal void OnGroupDescriptionsChanged( IListView sender, WeakEventArgs e )
		{
			if ( this._groupDescriptionsChangedEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._groupDescriptionsChangedEvent, sender, e );
			}
		}

		#endregion //GroupDescriptionsChange
		#region ManageSelectedItems

		/// <summary>
		/// Backs ManageSelectedItems. This is the only event in the class declared internal, so its
		/// subscribers must be in the same assembly.
		/// </summary>
		private ViewEvent<WeakEventArgs> _manageSelectedItemsEvent = null;

		/// <summary>
		/// Raised when selected items of the grid are changed, this event handled by DataGridOwner
		/// <para/>(add or remove).
		/// </summary>
		internal event EventHandler<WeakEventArgs> ManageSelectedItems
		{
			add
			{
				// Bubble routing with the name "ManageSelectedItems"; the lazy pattern is the same
				// as for the public events.
				ViewEvent<WeakEventArgs> tmp = _manageSelectedItemsEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
						"ManageSelectedItems"
						);
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._manageSelectedItemsEvent == null )
				{
					this._manageSelectedItemsEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _manageSelectedItemsEvent, value );
			}
		}

		/// <summary>
		/// Raises ManageSelectedItems. It is a no-op until an in-assembly handler subscribes.
		/// </summary>
		internal void OnManageSelectedItems( IListView sender, WeakEventArgs e )
		{
			if ( this._manageSelectedItemsEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._manageSelectedItemsEvent, sender, e );
			}
		}

		#endregion //ManageSelectedItems
		#region Created

		/// <summary>
		/// Backs Created. It is null until the first handler is added.
		/// </summary>
		private ViewEvent<WeakEventArgs> _createdEvent = null;

		/// <summary>
		/// Occurs when a view is created
		/// <para/>(add or remove).
		/// </summary>
		public event EventHandler<WeakEventArgs> Created
		{
			add
			{
				// Bubble routing with the name "Created".
				ViewEvent<WeakEventArgs> tmp = _createdEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
								"Created" );
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._createdEvent == null )
				{
					this._createdEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _createdEvent, value );
			}
		}

		/// <summary>
		/// Raises Created for the given list view. With no field present, nothing is invoked.
		/// </summary>
		internal void OnCreated( IListView sender, WeakEventArgs e )
		{
			if ( this._createdEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._createdEvent, sender, e );
			}
		}

		#endregion //Created

		#region ItemChanging

		/// <summary>
		/// Backs ItemChanging. Despite the "Changing" name it is created with Bubble routing;
		/// routing in this class follows only the Preview prefix.
		/// </summary>
		private ViewEvent<WeakEventArgs> _itemChangingEvent = null;

		/// <summary>
		/// Raised when property of an entity in entities of view has been changed.
		/// <para/>(add or remove).
		/// </summary>
		/// <remarks> Event is not raised when an entity is added, removed, replaced ...</remarks>
		public event EventHandler<WeakEventArgs> ItemChanging
		{
			add
			{
				// Bubble routing with the name "ItemChanging".
				ViewEvent<WeakEventArgs> tmp = _itemChangingEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
						"ItemChanging" );
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._itemChangingEvent == null )
				{
					this._itemChangingEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _itemChangingEvent, value );
			}
		}

		/// <summary>
		/// Same behaviour as the other raise methods; only the parameter name differs.
		/// </summary>
		internal void OnItemChanging( IListView sender, WeakEventArgs eventArgs )
		{
			if ( this._itemChangingEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._itemChangingEvent, sender, eventArgs );
			}
		}

		#endregion //ItemChanging

		#region ItemChanged

		/// <summary>
		/// Backs ItemChanged, the Bubble-routed partner of ItemChanging with its own separate
		/// handler list.
		/// </summary>
		private ViewEvent<WeakEventArgs> _itemChangedEvent = null;

		/// <summary>
		/// Raised when property of an entity in entities of view had been changed.
		/// <para/>(add or remove).
		/// </summary>
		/// <remarks> Event is not raised when an entity is added, removed, replaced ...</remarks>
		public event EventHandler<WeakEventArgs> ItemChanged
		{
			add
			{
				// Bubble routing with the name "ItemChanged".
				ViewEvent<WeakEventArgs> tmp = _itemChangedEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
						"ItemChanged" );
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._itemChangedEvent == null )
				{
					this._itemChangedEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _itemChangedEvent, value );
			}
		}

		/// <summary>
		/// Raises ItemChanged. It is a no-op while the field is null.
		/// </summary>
		internal void OnItemChanged( IListView sender, WeakEventArgs eventArgs )
		{
			if ( this._itemChangedEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._itemChangedEvent, sender, eventArgs );
			}
		}

		#endregion ItemChanged

		#region ItemsChanging

		/// <summary>
		/// Backs ItemsChanging, which is distinct from ItemChanging: it uses a separate field, name
		/// and handler list.
		/// </summary>
		private ViewEvent<WeakEventArgs> _itemsChangingEvent = null;

		/// <summary>
		/// Raised when an entity will be removed or added in entities of view.
		/// <para/>(add or remove).
		/// </summary>
		public event EventHandler<WeakEventArgs> ItemsChanging
		{
			add
			{
				// Bubble routing with the name "ItemsChanging".
				ViewEvent<WeakEventArgs> tmp = _itemsChangingEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
						"ItemsChanging" );
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._itemsChangingEvent == null )
				{
					this._itemsChangingEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _itemsChangingEvent, value );
			}
		}

		/// <summary>
		/// Takes its sender as object rather than IListView, so it can be raised by a caller that
		/// is not a list view. Otherwise it follows the same null check and Invoke call.
		/// </summary>
		internal void OnItemsChanging( object sender, WeakEventArgs eventArgs )
		{
			if ( this._itemsChangingEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._itemsChangingEvent, sender, eventArgs );
			}
		}

		#endregion //ItemsChanging

		#region ItemsChanged

		/// <summary>
		/// Backs ItemsChanged. It is null until the first handler is added.
		/// </summary>
		private ViewEvent<WeakEventArgs> _itemsChangedEvent = null;

		/// <summary>
		/// Raised when an entity had been removed or added in entities of view.
		/// <para/>(add or remove).
		/// </summary>
		public event EventHandler<WeakEventArgs> ItemsChanged
		{
			add
			{
				// Bubble routing with the name "ItemsChanged".
				ViewEvent<WeakEventArgs> tmp = _itemsChangedEvent ??
					new ViewEvent<WeakEventArgs>( RoutingStrategy.Bubble,
						TargetTypeViewEvent.EventStatic | TargetTypeViewEvent.InstanceView,
						typeof( ListPropertyDescriptor<DynamicEntity, DynamicView, PrimitiveEntity<object>, PrimitiveView<object>, IListView> ),
						"ItemsChanged" );
				WeakEventHelper.Add<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref tmp, value );

				if ( this._itemsChangedEvent == null )
				{
					this._itemsChangedEvent = tmp;
				}
			}

			remove
			{
				WeakEventHelper.Remove<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref _itemsChangedEvent, value );
			}
		}

		/// <summary>
		/// Like OnItemsChanging, it accepts any object as sender. It is a no-op while no handler
		/// has been added.
		/// </summary>
		internal void OnItemsChanged( object sender, WeakEventArgs eventArgs )
		{
			if ( this._itemsChangedEvent != null )
			{
				this.Invoke<ViewEvent<WeakEventArgs>, WeakEventArgs>( ref this._itemsChangedEvent, sender, eventArgs );
			}
		}

		#endregion //ItemsChanged

		#endregion Events

    #region Constructor

    /// <summary>
    /// Internal, so only code in this assembly can create the descriptor. The constructor passes
    /// DynamicView, the name "thisListsPrimitive" and object to the base, and creates no ViewEvent,
    /// so each event's instance first appears on its first subscription.
    /// </summary>
    internal DynamicEntityInstanceListsPrimitiveProperty()
			: base( typeof( 
				DynamicView ), "thisListsPrimitive", typeof( object) )
    {
    }

    #endregion
  }
}
