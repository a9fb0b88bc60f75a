/*
 * Defines the event-argument classes raised around a list property's view: previews before an item
 * is added, items are deleted, the current item changes or a row is filtered, and notices after
 * these happen. Most pass the descriptor and view to the ListPropertyEventArgs base. Item lists
 * are wrapped read-only, so handlers can read them but cannot change them through the wrapper. The
 * current-item classes read listView.CurrentItem when they are constructed, so the preview must be
 * created before the view moves and the change notice after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Lanlavik.Data;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    // préview AddItem
    public class PreviewAddItemEventArgs<TEntityView> : ListPreviewAddItemEventArgsBase<TEntityView> where TEntityView : class
    {
        /// <summary>
        /// Adds nothing to the base; the separate type lets handlers subscribe to the add preview
        /// apart from other list events.
        /// </summary>
        internal PreviewAddItemEventArgs(IListPropertyDescriptor<TEntityView> property,
                                ListView<TEntityView> listView, TEntityView newItem) :
            base(property, listView, newItem)
        {
        }
    }

    // AddItem
    public class AddItemEventArgs<TEntityView> : ListAddItemEventArgsBase<TEntityView> where TEntityView : class
    {
        /// <summary>
        /// Besides the new item, passes the index it was placed at on to the base.
        /// </summary>
        internal AddItemEventArgs(IListPropertyDescriptor<TEntityView> property,
                                ListView<TEntityView> listView, TEntityView newItem, int index) :
            base(property, listView, newItem, index)
        {
        }
    }

    // preview remove items
    public class PreviewDeleteItemsEventArgs<TEntityView> : ListPropertyEventArgs<TEntityView> where TEntityView : class
    {
        private readonly ReadOnlyCollection<TEntityView> _deleteItems;

        #region constructeurs

        private PreviewDeleteItemsEventArgs() { }

        internal PreviewDeleteItemsEventArgs(IListPropertyDescriptor<TEntityView> property, ListView<TEntityView> listView, IList<TEntityView> deleteItems)
            : base(property, listView)
        {
            // ReadOnlyCollection wraps deleteItems without copying it, so later changes to the
            // caller's list still show in DeleteItems; a null list throws ArgumentNullException
            // here.
            _deleteItems = new ReadOnlyCollection<TEntityView>(deleteItems);
        }

        #endregion constructeurs

        #region public properties

        public ReadOnlyCollection<TEntityView> DeleteItems { get { return _deleteItems; } }

        #endregion public properties
    }

    // remove items
    public class DeleteItemsEventArgs<TEntityView> : ListPropertyEventArgs<TEntityView> where TEntityView : class
    {
        #region fields

        private readonly ReadOnlyCollection<TEntityView> _deleteItems;

        #endregion fields

        #region constructeurs

        private DeleteItemsEventArgs() { }

        internal DeleteItemsEventArgs(IListPropertyDescriptor<TEntityView> property, ListView<TEntityView> listView, IList<TEntityView> deleteItems)
            : base(property, listView)
        {
            // Same wrapping as the preview class, so the list seen after deletion is the caller's
            // list, not a snapshot.
            _deleteItems = new ReadOnlyCollection<TEntityView>(deleteItems);
        }

        #endregion constructeurs

        #region public properties

        public ReadOnlyCollection<TEntityView> DeleteItems { get { return _deleteItems; } }

        #endregion public properties
    }

    // preview current item
    public class PreviewCurrentItemChangeEventArgs<TEntityView> : ListPropertyEventArgs<TEntityView> where TEntityView : class
    {
        #region fields

        private readonly TEntityView _currentItem;

        #endregion fields

        #region constructeurs

        internal PreviewCurrentItemChangeEventArgs(IListPropertyDescriptor<TEntityView> property, ListView<TEntityView> listView)
            : base(property, listView)
        {
            // Captured once here, so this is the item current before the change only if the args
            // are built before the view moves.
            _currentItem = listView.CurrentItem;
        }

        #endregion constructeurs

        #region public properties

        public TEntityView CurrentItem { get { return _currentItem; } }

        #endregion public properties
    }

    // current item
    public class CurrentItemChangeEventArgs<TEntityView> : ListPropertyEventArgs<TEntityView> where TEntityView : class
    {
        #region fields

        private readonly TEntityView _oldCurrentItem;
        private readonly TEntityView _newCurrentItem;

        #endregion fields

        #region constructeurs

        /// <summary>
        /// The old item is passed in because by the time these args are built the view already
        /// holds the new one.
        /// </summary>
        internal CurrentItemChangeEventArgs(IListPropertyDescriptor<TEntityView> property, ListView<TEntityView> listView, TEntityView oldCurrentItem)
            : base(property, listView)
        {
            _oldCurrentItem = oldCurrentItem;
            // Read from the view at construction, so the view must already point at the new
            // current item.
            _newCurrentItem = listView.CurrentItem;
        }

        #endregion constructeurs

        #region public properties

        public TEntityView OldCurrentItem { get { return _oldCurrentItem; } }
        public TEntityView NewCurrentItem { get { return _newCurrentItem; } }

        #endregion public properties
    }

    // preview filter
    public class PreviewFilterEventArgs<TEntityView> : ListPropertyEventArgs<TEntityView> where TEntityView : class
    {
        #region fields

        private readonly TEntityView _entityView;
        /// <summary>
        /// Starts true, so an item stays in the view unless a handler rejects it.
        /// </summary>
        private bool _accept = true;

        #endregion fields

        #region constructeurs

        private PreviewFilterEventArgs() { }

        internal PreviewFilterEventArgs(ListView<TEntityView> listView, Object item)
        {
            // A direct cast, so an item that is not a TEntityView throws InvalidCastException,
            // while a null item gives a null EntityView.
            _entityView = (TEntityView)item;
        }

        #endregion constructeurs

        #region public properties

        public TEntityView EntityView { get { return _entityView; } }
        public Boolean Accept
        {
            get { return _accept; }
            set
            {
                // Setting false also sets Handled, and setting true again does not clear it; for
                // example false then true leaves Accept true but Handled still true.
                if (_accept != value)
                {
                    _accept = value;
                    if (!_accept) Handled = true;
                }
            }
        }

        #endregion public properties
    }

    /// <summary>
    /// Carries a selection action, an optional view and a tri-state new value, and Result gives the
    /// handler a slot for returning data to whoever raised the event.
    /// </summary>
    internal class SelectedItemsWeakEventArgs<TEntityView> : ListPropertyEventArgs<TEntityView> where TEntityView : class
    {
        #region fields
        private readonly TEntityView _view;
        private readonly SelectedItemsAction _action;
        private Boolean? _newValue;
        private Object _result;
        #endregion fields

        #region constructeurs
        /// <summary>
        /// Chains to the full constructor with no view and a null NewValue.
        /// </summary>
        public SelectedItemsWeakEventArgs(ListView<TEntityView> listView, SelectedItemsAction action)
            : this(action, default(TEntityView), default(Boolean?))
        {
        }

        public SelectedItemsWeakEventArgs(SelectedItemsAction action, TEntityView view)
            : this(action, view, default(Boolean?))
        {
        }

        public SelectedItemsWeakEventArgs(SelectedItemsAction action, TEntityView view, Boolean? newValue)
        {
            _action = action;
            _view = view;
            _newValue = newValue;
        }
        #endregion constructeurs

        #region public properties
        public TEntityView View { get { return _view; } }
        public SelectedItemsAction Action { get { return _action; } }
        /// <summary>
        /// Null when one of the shorter constructors was used, which is distinct from an explicit
        /// false.
        /// </summary>
        public Boolean? NewValue { get { return _newValue; } }
        /// <summary>
        /// Writable, unlike the other properties, because it is the handler's answer rather than
        /// input.
        /// </summary>
        public Object Result { get { return _result; } set { _result = value; } }
        #endregion
    }


    // demande de message de supression
    public class DeleteRequestMessageEventArgs<TEntityView> : ListPropertyEventArgs<TEntityView> where TEntityView : class
    {
        #region fields

        private String _message = String.Empty;
        private readonly ReadOnlyCollection<TEntityView> _deleteItems;

        #endregion fields

        #region constructeurs

        private DeleteRequestMessageEventArgs() { }

        internal DeleteRequestMessageEventArgs(IListPropertyDescriptor<TEntityView> property, ListView<TEntityView> listView, IList<TEntityView> deleteItems)
            : base(property, listView)
        {
            _deleteItems = new ReadOnlyCollection<TEntityView>(deleteItems);
            // With more than one item the text is the shared multiple-deletion resource string;
            // otherwise it is the current item's own DeleteRequestMessage. For example, deleting 3
            // rows gives the resource text, while deleting 1 or 0 rows gives the current item's
            // message, even if that item is not in deleteItems.
            _message = deleteItems.Count > 1 ? FrameworkResources.Instance.GetString("InputDataFramework.ShowMultipleDeletingWarning") : (listView.CurrentItem as EditableAdapterBase).DeleteRequestMessage;
        }

        #endregion constructeurs

        #region public properties

        public ReadOnlyCollection<TEntityView> DeleteItems { get { return _deleteItems; } }

        /// <summary>
        /// Settable so a handler can replace the default text chosen in the constructor.
        /// </summary>
        public String Message { get { return _message; } set { _message = value; } }

        #endregion public properties
    }

    // demande de message de annulation
    public class CancelRequestMessageEventArgs<TEntityView> : ListPropertyEventArgs<TEntityView> where TEntityView : class
    {
        #region fields

        /// <summary>
        /// Unlike the delete message, nothing in the constructor fills this, so it stays empty
        /// unless a handler sets it.
        /// </summary>
        private String _message = String.Empty;
        private readonly ReadOnlyCollection<TEntityView> _cancelItems;

        #endregion fields

        #region constructeurs

        private CancelRequestMessageEventArgs() { }

        internal CancelRequestMessageEventArgs(ListView<TEntityView> listView, IList<TEntityView> cancelItems)
        {
            // Wraps the caller's list without copying; a null list throws ArgumentNullException.
            _cancelItems = new ReadOnlyCollection<TEntityView>(cancelItems);
        }

        #endregion constructeurs

        #region public properties

        public ReadOnlyCollection<TEntityView> CancelItems { get { return _cancelItems; } }

        public String Message { get { return _message; } set { _message = value; } }

        #endregion public properties
    }
}
