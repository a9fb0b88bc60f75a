using System;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Immutable: each constructor fixes Action, so consumers should check Action before reading
    /// Item or TotalKey, since the other stays null.
    /// </summary>
    internal class ListViewGroupModifiedEventArgs : EventArgs
    {
        readonly CollectionViewGroup _collectionViewGroup = null;
        
        readonly object _item;
        
        // Key of the modified total
        readonly string _totalKey;

        readonly ListViewGroupAction _action;

        readonly bool _isForSelectedItems;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="collectionViewGroup">Modified <see cref="CollectionViewGroup" /></param>
        public ListViewGroupModifiedEventArgs(CollectionViewGroup collectionViewGroup, object item)
        {
            _item = item;
            _collectionViewGroup = collectionViewGroup;
            // ItemModified events leave TotalKey null and ForSelectedItems false.
            _action = ListViewGroupAction.ItemModified;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="collectionViewGroup">Modified <see cref="CollectionViewGroup" /></param>
        /// <param name="totalKey">Modified total</param>
        /// <param name="forSelectedItems">Is it a selected items total</param>
        public ListViewGroupModifiedEventArgs(CollectionViewGroup collectionViewGroup, string totalKey, bool forSelectedItems = false)
        {
            _totalKey = totalKey;
            _collectionViewGroup = collectionViewGroup;
            // TotalModified events always leave Item null.
            _action = ListViewGroupAction.TotalModified;
            _isForSelectedItems = forSelectedItems;
        }
        
        /// <summary>
        /// Gets <see cref="CollectionViewGroup" /> from which item comes from
        /// </summary>
        public CollectionViewGroup CollectionViewGroup
        {
            get { return _collectionViewGroup; }
        }

        /// <summary>
        /// Gets the modified item
        /// </summary>
        public object Item
        {
            get { return _item; }
        }
        
        /// <summary>
        /// Gets total key if total has been modified
        /// </summary>
        public object TotalKey
        {
            // Exposed as object though only a string is ever stored; null for ItemModified events.
            get { return _totalKey; }
        }

        /// <summary>
        /// Gets the action leading to group modification
        /// </summary>
        public ListViewGroupAction Action
        {
            get { return _action; }
        }

        /// <summary>
        /// Gets if group modification is about selected items
        /// </summary>
        public bool ForSelectedItems
        {
            // Only the total constructor can set this; it is false otherwise.
            get { return _isForSelectedItems; }
        }
    }
}
