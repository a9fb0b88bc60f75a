/*
 * Cancelable event data for a list selection that is about to change, listing what leaves and what
 * joins the selection. It derives from CurrentChangingEventArgs built as cancelable, so handlers
 * set Cancel to veto the change. The constructor copies both lists into private arrays, so later
 * changes to the caller's lists do not affect the event.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Lanlavik.Windows.Controls
{
    public class ListViewItemSelectionChangingEventArgs : CurrentChangingEventArgs
    {
        #region Fields
        private readonly object[] _addedItems;
        private readonly object[] _removedItems;
        #endregion

        #region Constructors
        /// <summary>
        /// Both lists are required, but empty lists are accepted and give empty arrays.
        /// </summary>
        public ListViewItemSelectionChangingEventArgs(IList removedItems, IList addedItems)
            : base(true)
        {
            if (removedItems == null)
            {
                throw new ArgumentNullException("removedItems");
            }
            if (addedItems == null)
            {
                throw new ArgumentNullException("addedItems");
            }
            this._removedItems = new object[removedItems.Count];
            removedItems.CopyTo(this._removedItems, 0);
            this._addedItems = new object[addedItems.Count];
            addedItems.CopyTo(this._addedItems, 0);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets a list of items that are added to the selection.
        /// </summary>
        public IList AddedItems
        {
            get { return this._addedItems; }
        }

        /// <summary>
        /// Gets a list of items that are removed from the selection.
        /// </summary>
        public IList RemovedItems
        {
            get { return this._removedItems; }
        }
        #endregion
    }
}
