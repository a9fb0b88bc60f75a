/*
 * Arguments for the events raised before and after a primitive list property receives a whole new
 * list. The changing arguments expose the current items, an editable list of proposed items and a
 * cancel flag, and the changed arguments expose the items after the update.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    public class PrimitiveItemsChangingEventArgs<TPrimitive> : ListPrimitivePropertyEventArgs<TPrimitive>
    {
        private ReadOnlyCollection<TPrimitive> _currentItems;
        private IList<TPrimitive> _proposedItems;
        private bool _cancelItems;

        internal PrimitiveItemsChangingEventArgs( IListPropertyDescriptor<PrimitiveView<TPrimitive>> property, ListPrimitive<TPrimitive> listPrimitive, IList<TPrimitive> proposedItems )
            : base( property, listPrimitive )
        {
            // Stored without copying, so edits a handler makes through ProposedItems change the
            // very list the raiser later applies.
            _proposedItems = proposedItems;
            if( listPrimitive != null )
            {
                // ReadOnlyCollection wraps the list rather than copying it, so CurrentItems shows
                // later changes to listPrimitive, including a refill done after the event.
                _currentItems = new ReadOnlyCollection<TPrimitive>( listPrimitive );
            }
        }

        public ReadOnlyCollection<TPrimitive> CurrentItems
        {
            get { return _currentItems; }
            internal set { _currentItems = value; }
        }

        public IList<TPrimitive> ProposedItems
        {
            get { return _proposedItems; }
            internal set { _proposedItems = value; }
        }

        /// <summary>
        /// Read by the raiser after all handlers have run; true means the update is abandoned.
        /// </summary>
        public bool CancelItems
        {
            get { return _cancelItems; }
            set { _cancelItems = value; }
        }
    }


    public class PrimitiveItemsChangedEventArgs<TPrimitive> : ListPrimitivePropertyEventArgs<TPrimitive>
    {
        private ReadOnlyCollection<TPrimitive> _currentItems;

        internal PrimitiveItemsChangedEventArgs( IListPropertyDescriptor<PrimitiveView<TPrimitive>> property, ListPrimitive<TPrimitive> listPrimitive )
            : base( property, listPrimitive )
        {
            if( listPrimitive != null )
            {
                // Wraps the list without copying; CurrentItems stays null when no list is given.
                _currentItems = new ReadOnlyCollection<TPrimitive>( listPrimitive );
            }
        }

        public ReadOnlyCollection<TPrimitive> CurrentItems
        {
            get { return _currentItems; }
            internal set { _currentItems = value; }
        }
    }
}
