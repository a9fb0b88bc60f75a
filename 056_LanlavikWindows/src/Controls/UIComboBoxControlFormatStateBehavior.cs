/*
 * Saves and restores the column sort state of a combo-box lookup's grid. GetFormatState records
 * each column's sort direction under its FrameworkElement name, or its UILookupKind column name
 * when that is empty. SetFormatState replays the stored entries in SortOrder order. It matches
 * them to columns by name, sets each column's SortDirection and appends a SortDescription to the
 * grid's items. When the underlying view is an ExtendedListCollectionView, it also registers a
 * UIComboBoxControlSortComparer for each description.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.ComponentModel;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Controls
{

    /// <summary>
    /// Comportement d'export/import du format state d'un  <see cref="UIComboBoxLookupContainer"/>
    /// </summary>
    public class UIComboBoxControlFormatStateBehavior : FormatStateBehaviorBase
    {
        protected override System.Type InternalGetType()
        {
            return typeof(UIComboBoxLookupContainer);
        }

        public override void SetFormatState(System.Windows.DependencyObject obj, FormatStateElementBase format)
        {
            var formatControl = format as UIComboBoxControlFormatState;
            var container = obj as UIComboBoxLookupContainer;
            if (container != null && container.DataItemsControl != null && formatControl != null)
            {
                // Sorting by SortOrder fixes the order in which descriptions are appended, which
                // is their sort priority: entries with SortOrder 2 and 1 add the SortOrder-1
                // column first, making it the primary key.
                var list = formatControl.ColumnFormatStates.OrderBy(Item => Item.SortOrder).ToList();

                // This is null when the original view is not an ExtendedListCollectionView; plain
                // SortDescriptions are still added, just without a registered comparer.
                var extendedCollection = CollectionViewHelper.GetOriginalCollectionView(container.DataItemsControl.Items) as ExtendedListCollectionView;

                foreach (var item in list)
                {
                    for (int i = 0; i < container.DataItemsControl.Columns.Count; i++)
                    {
                        var control = container.DataItemsControl.Columns[i];

                        IExtendedDataGridColumn extendControl = control as IExtendedDataGridColumn;

                        // An empty column name never matches, so unnamed columns keep whatever
                        // direction they already have.
                        if (extendControl.Name.Length > 0 && extendControl.Name == item.Name)
                        {
                            // A column the user cannot sort gets its direction cleared, whatever
                            // the stored value is.
                            if (control.CanUserSort)
                            {
                                control.SortDirection = item.SortDirection;

                                // A null stored direction, or a column without SortMemberPath,
                                // sets the direction but adds no description.
                                if (control.SortDirection != null && string.IsNullOrEmpty(control.SortMemberPath) == false)
                                {
                                    var sortDescription = new SortDescription(control.SortMemberPath, item.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
                                    container.DataItemsControl.Items.SortDescriptions.Add(sortDescription);

                                    if (extendedCollection != null)
                                    {
                                        // The comparer uses the column's own SortComparer as its
                                        // inner comparer when the column provides one, and
                                        // Comparer.Default otherwise.
                                        var comparer = new UIComboBoxControlSortComparer(container, control);
                                        var column = control as Lanlavik.ComponentModel.IComparerProvider;
                                        if (column != null)
                                        {
                                            comparer.InnerComparer = column.SortComparer;
                                        }

                                        extendedCollection.SortDescriptionsRegister(sortDescription, comparer);
                                    }
                                }
                            }
                            else
                                control.SortDirection = null;

                            // Only the first column with a matching name receives the entry.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// When obj is not a UIComboBoxLookupContainer, an unnamed state with no column entries is
        /// returned.
        /// </summary>
        public override FormatStateElementBase GetFormatState(System.Windows.DependencyObject obj)
        {
            var lookup = obj as UIComboBoxLookupContainer;

            UIComboBoxControlFormatState formatControl = new UIComboBoxControlFormatState();
            if (lookup != null)
            {
                formatControl.Name = lookup.Name;
                foreach (var item in lookup.DataItemsControl.Columns)
                {
                    ExtendedDataGridColumnFormatState column = new ExtendedDataGridColumnFormatState();
                    column.SortDirection = item.SortDirection;

                    string columnName = item.GetValue(System.Windows.FrameworkElement.NameProperty) as string;
                    if (string.IsNullOrEmpty(columnName))
                    {
                        columnName = item.GetValue(UILookupKind.ColumnNameProperty) as string;
                    }
                    column.Name = columnName;
                    formatControl.ColumnFormatStates.Add(column);
                }
            }

            return formatControl;
        }
    }

}
