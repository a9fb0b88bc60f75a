/*
 * Wraps a standard NotifyCollectionChangedEventArgs together with the list property and list view
 * it concerns. The action, items and indices of the collection change are exposed by reading
 * through to the wrapped instance on each access.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    public class NotifyCollectionChangedEventArgs<TEntityView> : ListPropertyEventArgs<TEntityView> where TEntityView : class
    {
        private readonly NotifyCollectionChangedEventArgs _notifyCollectionChangedEventArgs;

        private NotifyCollectionChangedEventArgs()
            : base()
        {

        }

        /// <summary>
        /// eventArgs is stored as given, and every getter below dereferences it, so it must be
        /// non-null for those getters to work.
        /// </summary>
        internal NotifyCollectionChangedEventArgs( IListPropertyDescriptor<TEntityView> property, ListView<TEntityView> listView, NotifyCollectionChangedEventArgs eventArgs )
            : base( property, listView )
        {
            _notifyCollectionChangedEventArgs = eventArgs;
        }

        public NotifyCollectionChangedAction Action
        {
            get { return _notifyCollectionChangedEventArgs.Action; }
        }

        public IList NewItems
        {
            get { return _notifyCollectionChangedEventArgs.NewItems; }
        }

        /// <summary>
        /// Follows the framework convention of -1 when the change carries no new index;
        /// OldStartingIndex works the same way for old items.
        /// </summary>
        public int NewStartingIndex
        {
            get { return _notifyCollectionChangedEventArgs.NewStartingIndex; }
        }

        public IList OldItems
        {
            get { return _notifyCollectionChangedEventArgs.OldItems; }
        }

        public int OldStartingIndex
        {
            get { return _notifyCollectionChangedEventArgs.OldStartingIndex; }
        }
    }
}
