/*
 * Selection checkbox for items shown in a ListView inside an ExtendedDataGrid-based display
 * control. When its template is applied it finds the hosting ListViewItem by following templated
 * parents, then finds the ExtendedDataGrid above that item, and caches both. Item and
 * DataGridOwner read from those caches. Checking the box asks the owner grid to force selection of
 * the item when the item is an ISelectableObject.
 */
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    class DisplayDataItemsControlIsSelectedCheckBox : ExtendedDataGridIsSelectedCheckBoxBase
    {
        System.Windows.Controls.ListViewItem _listViewItem = null;
        ExtendedDataGrid _dataGridOwner = null;

        #region Properties

        System.Windows.Controls.ListViewItem ListViewItem 
        {
            get { return _listViewItem; }
        }

        internal override object Item
        {
            // The data item is the hosting container's Content.
            get { return _listViewItem.Content; }
        }

        internal override ExtendedDataGrid DataGridOwner
        {
            get { return _dataGridOwner; }
        }

        #endregion Properties

        #region Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // search listviewitem which contain this datagriidcell
            System.Windows.Controls.ListViewItem listViewItem = null;
            // Walks TemplatedParent links, not the visual tree, and stops at the first
            // ListViewItem or at a missing link; listViewItem stays null if none is found.
            System.Windows.FrameworkElement parent = this;
            while (listViewItem == null
                && parent != null)
            {
                parent = parent.TemplatedParent as System.Windows.FrameworkElement;
                if (parent != null)
                    listViewItem = parent as System.Windows.Controls.ListViewItem;
            }

            // Both fields are set only here, so Item and DataGridOwner have nothing to return
            // before the template has been applied.
            ExtendedDataGrid extendedDataGrid = ExtendedVisualTreeHelper.GetParentByType(typeof(ExtendedDataGrid), listViewItem) as ExtendedDataGrid;

            _listViewItem = listViewItem;
            _dataGridOwner = extendedDataGrid;
        }

        /// <summary>
        /// Called when IsSelected property of checkbox changed
        /// </summary>
        internal override void IsSelectedCheckBoxExecuted()
        {
            ISelectableObject selectableObject = Item as ISelectableObject;
            if (selectableObject != null)
            {
                DataGridOwner.ForceSelectionItem(selectableObject);
            }
        }

        #endregion Methods
    }
}
