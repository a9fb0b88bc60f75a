/*
 * Keeps totals for the items currently selected in a list or grid, as a child of another total
 * whose listener and tree information it copies. At construction it builds the totals from the
 * current selection and then subscribes to the selection's CollectionChanged event. Each change is
 * turned into added and removed notifications on the IDataTotal interface, and a reset clears the
 * totals and rebuilds them from the whole selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Lanlavik.Data;
using Lanlavik.Data.Base;

namespace Lanlavik.Data.Totalization
{
    /// <summary>
    /// Classe de suivi de totaux, basée sur les collections <see cref="INotifyCollectionChanged.CollectionChanged"/> 
    /// notifiant les éléments sélectionnés dans une collection ( Liste, Grille, ... )
    /// </summary>
    public class ListViewSelectedItemsDataTotal : ChildDataTotal
    {
        /// <summary>
        /// The same object is also enumerated as IEnumerable to compute totals, so it is expected
        /// to implement both interfaces.
        /// </summary>
        readonly INotifyCollectionChanged _selectedItems;
        internal INotifyCollectionChanged SelectedItemsAsINotifyCollectionChanged
        {
            get
            {
                return _selectedItems;
            }
        }

        internal ListViewSelectedItemsDataTotal( DataTotal parentDataTotal, INotifyCollectionChanged selectedItems )
            : base( parentDataTotal )
        {
            if( selectedItems == null )
                throw new ArgumentNullException( "selectedItems" );
            _selectedItems = selectedItems;
            // Listener and tree information are assigned before the initial totals are computed
            // and before the event subscription.
            ParentListener = parentDataTotal.ParentListener;
            TreeInformations = parentDataTotal.TreeInformations;
            InitTotals();
            // Subscribing after InitTotals means the starting selection is counted once by
            // enumeration, and later changes are counted only through events.
            SelectedItemsAsINotifyCollectionChanged.CollectionChanged += new NotifyCollectionChangedEventHandler( SelectedItemsAsINotifyCollectionChanged_CollectionChanged );
        }


        void InitTotals()
        {
            // If the selection is not IEnumerable, the as-cast gives null, and that null is passed
            // to the base InitTotals.
            IEnumerable enu = _selectedItems as IEnumerable;
            InitTotals( enu );
        }

        void SelectedItemsAsINotifyCollectionChanged_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
        {

            switch( e.Action )
            {
                case NotifyCollectionChangedAction.Add:
                    foreach( object item in e.NewItems )
                    {
                        ( (IDataTotal)this ).NotifyDataAdded( item );
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    // Reordering does not change which items are selected, so the totals are left
                    // alone.
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Removed items are cast to IUpdatableObject, so each must implement it. Items
                    // still being added (IsAdding true) are not subtracted.
                    foreach( Data.IUpdatableObject item in e.OldItems )
                    {
                        if (item.IsAdding == false)
                        ( (IDataTotal)this ).NotifyDataRemoved( item );
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    // Replace is handled as removing the old items and then adding the new ones.
                    // For example, swapping one selected row for another subtracts the first and
                    // adds the second.
                    foreach( object item in e.OldItems )
                    {
                        ( (IDataTotal)this ).NotifyDataRemoved( item );
                    }
                    foreach( object item in e.NewItems )
                    {
                        ( (IDataTotal)this ).NotifyDataAdded( item );
                    }
                    break;
                // Reset gives no item lists, so totals are cleared and rebuilt from the
                // remaining selection.
                case NotifyCollectionChangedAction.Reset:
                    base.ClearTotals();
                    InitTotals();
                    break;
                default:
                    break;
            }
        }
    }
}
