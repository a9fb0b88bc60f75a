using System;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows;
using Lanlavik.Rights;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// AdvancedFilter group of a query view.
    /// </summary>
    public class FilterGroupView : EntityViewBase<FilterGroup>
    {

        /// <summary>
        /// Identifier of the group view.
        /// </summary>
        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// List of Filters.
        /// </summary>
        public ListView<FilterElementView> Filters { get { return GetValue(FiltersProperty); } }
        
        /// <summary>
        /// Instance property of the group view.
        /// </summary>
        public static readonly EntityInstanceProperty<FilterGroup, FilterGroupView> FilterGroupViewInstanceProperty = new EntityInstanceProperty<FilterGroup, FilterGroupView>();

        /// <summary>
        /// Description of the property <see cref="Id"/>.
        /// </summary>
        public static readonly EntityValueProperty<FilterGroup, FilterGroupView, Guid> IdProperty = new EntityValueProperty<FilterGroup, FilterGroupView, Guid>("Id");

        /// <summary>
        /// Description of the property <see cref="Filters"/>.
        /// </summary>
        public static readonly EntityListProperty<FilterGroup, FilterGroupView, FilterElement, FilterElementView> FiltersProperty
            = new EntityListProperty<FilterGroup, FilterGroupView, FilterElement, FilterElementView>("Filters");

        /// <summary>
        /// Static constructor
        /// </summary>
        static FilterGroupView()
        {
            // Handles events
            FiltersProperty.AddItem += FiltersProperty_AddItem;
            // Handlers are attached in the static constructor, so they apply to every group view's
            // filter list.
            FiltersProperty.DeleteItems += FiltersProperty_DeleteItems;

        }

        /// <summary>
        /// Refreshes the filters of the group after a deletion.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void FiltersProperty_DeleteItems(object sender, DeleteItemsEventArgs<FilterElementView> e)
        {
            // we notify the change on the add new filter button on each filter element
            var filters = ((ListView<FilterElementView>)sender);
            // Every remaining element is refreshed because removing one can change which element
            // shows the add button.
            for (int i = 0; i < filters.Count; i++)
            {
                filters[i].RaiseAddNewFilterElementVisibility();
            }
        }

        private static void FiltersProperty_AddItem(object sender, AddItemEventArgs<FilterElementView> e)
        {
            // The sender is the filter list itself, the one that just received the new item.
            var filters = ((ListView<FilterElementView>)sender);
            // notify the <add new filter> button visibility on each filter element
            for (int i = 0; i < filters.Count; i++)
            {
                // Each element rechecks its add button visibility, since the add button may move
                // to the new last element.
                filters[i].RaiseAddNewFilterElementVisibility();
            }

            // if 2 filters or more in this group
            if (filters.Count >= 2)
            {
                // refresh the operator of the filter preceding the new one
                filters[filters.Count -2].RefreshOperatorRightType();   
            }
        }

        /// <summary>
        /// Gets the need of Right level for Group deletion
        /// </summary>
        [DependOn("Filters.Count")]
        public RightType GroupDeletionRightType
        {
            get
            {
                // A group with one filter or none cannot be deleted; the button becomes visible
                // from two filters on.
                if (Filters.Count <= 1)
                {
                    return RightType.Hidden;
                }
                else
                { 
                    return RightType.Update;
                }
            }
        }
    }
}
