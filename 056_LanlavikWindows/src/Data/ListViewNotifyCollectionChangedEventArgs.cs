using System.Collections;
using System.Collections.Specialized;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// This class is internal to ZALNETRO and used to manage "CollectionPackage" event in 
    /// the special case of ListViewCollectionWrapper : in this case, ListView is not always reset when collection has changed
    /// </summary>
    class ListViewNotifyCollectionChangedEventArgs : NotifyCollectionChangedEventArgs
    {
        #region Constructors...

        /// <summary>
        /// Used for batches: the base constructor for one action and an item list, with the
        /// starting index of the first change.
        /// </summary>
        public ListViewNotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList changedItems, int startingIndex, bool persistLastRowSelected)
            : base(action, changedItems, startingIndex)
        {
            // True when a Remove batch began while the owning list view was updating its
            // selection.
            this.PersistLastRowSelected = persistLastRowSelected;
        }
        #endregion

        #region Public Properties...

        /// <summary>
        /// Gets or sets a value indicating whether [will persist last row selection].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [will persist last row selection]; otherwise, <c>false</c>.
        /// </value>
        public bool PersistLastRowSelected { get; private set; }

        #endregion
    }
}
