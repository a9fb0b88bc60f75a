/*
 * Exposes a ColumnDatas entity as a bindable view. Each entity field has one static descriptor,
 * built in the static constructor from a field name string, and each wrapper property reads and
 * writes through GetValue and SetValue with that descriptor. The static constructor also hooks the
 * SubColumns list descriptor. Child lists therefore hide entries that cannot be displayed or whose
 * right type is None, and show the rest sorted by VisualOrder ascending.
 */
using System.ComponentModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    public class ColumnDatasView : EntityViewBase<ColumnDatas>
    {
        /// <summary>
        /// Descriptor for the view instance itself, unlike the value and list descriptors below,
        /// which each map one named field.
        /// </summary>
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityInstanceProperty<ColumnDatasView> ColumnDatasViewInstance;
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, string> NameProperty;
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool> CanDisplayProperty;
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool> CanUserGroupProperty;
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool> CanUserReorderProperty;
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool> IsRequiredProperty;
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, object> LongHeaderProperty;
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, object> HeaderProperty;
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool> IsVisibleProperty;
        /// <summary>
        /// List descriptor that turns the entity's SubColumns into child ColumnDatasView items,
        /// filtered and sorted by the two handlers below.
        /// </summary>
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityListProperty<ColumnDatasView, ColumnDatas, ColumnDatasView> SubColumnsProperty;
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, int> VisualOrderProperty;
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, int> OrderProperty;
        public static readonly Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool> IsRightTypeNoneProperty;

        /// <summary>
        /// All descriptors are created before the handlers are attached. The Created handler reads
        /// VisualOrderProperty.Name, so that descriptor must exist when a list is built.
        /// </summary>
        static ColumnDatasView()
        {
            ColumnDatasViewInstance = new Data.Internal.ViewBase<ColumnDatas>.EntityInstanceProperty<ColumnDatasView>();
            NameProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, string>("Name");
            CanDisplayProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool>("CanDisplay");
            CanUserGroupProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool>("CanUserGroup");
            CanUserReorderProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool>("CanUserReorder");
            IsRequiredProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool>("IsRequired");
            LongHeaderProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, object>("LongHeader");
            HeaderProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, object>("Header");
            IsVisibleProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool>("IsVisible");
            SubColumnsProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityListProperty<ColumnDatasView, ColumnDatas, ColumnDatasView>("SubColumns");
            VisualOrderProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, int>("VisualOrder");
            OrderProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, int>("Order");
            IsRightTypeNoneProperty = new Data.Internal.ViewBase<ColumnDatas>.EntityValueProperty<ColumnDatasView, bool>("IsRightTypeNone");

            // These handlers are static and attached once, so they apply to the SubColumns list of
            // every ColumnDatasView.
            SubColumnsProperty.Created += SubColumnsProperty_Created;
            SubColumnsProperty.PreviewFilter += SubColumnsProperty_PreviewFilter;
        }

        /// <summary>
        /// A sub column is kept only when CanDisplay is true and IsRightTypeNone is false. For
        /// example, a displayable column whose right type is None is hidden.
        /// </summary>
        private static void SubColumnsProperty_PreviewFilter(object sender, Data.PropertyDescription.PreviewFilterEventArgs<ColumnDatasView> e)
        {
            e.Accept = e.EntityView.Entity.CanDisplay && !e.EntityView.Entity.IsRightTypeNone;
        }

        private static void SubColumnsProperty_Created(object sender, Data.PropertyDescription.ListPropertyEventArgs<ColumnDatasView> e)
        {
            // Sorts each new child list by the "VisualOrder" field ascending, so entries with
            // VisualOrder 2, 0, 1 are listed as 0, 1, 2.
            e.ListView.SortDescriptions.Add(new SortDescription(VisualOrderProperty.Name, ListSortDirection.Ascending));
        }

        #region Entity property helper

        public string Name
        {
            get { return GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        public bool CanDisplay
        {
            get { return GetValue(CanDisplayProperty); }
            set { SetValue(CanDisplayProperty, value); }
        }

        public bool CanUserGroup
        {
            get { return GetValue(CanUserGroupProperty); }
            set { SetValue(CanUserGroupProperty, value); }
        }

        public bool CanUserReorder
        {
            get { return GetValue(CanUserReorderProperty); }
            set { SetValue(CanUserReorderProperty, value); }
        }

        public bool IsRequired
        {
            get { return GetValue(IsRequiredProperty); }
            set { SetValue(IsRequiredProperty, value); }
        }

        public object LongHeader
        {
            get { return GetValue(LongHeaderProperty); }
            set { SetValue(LongHeaderProperty, value); }
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public bool IsVisible
        {
            get { return GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        /// <summary>
        /// Returns the child view list already filtered and sorted by the static handlers, not the
        /// raw entity list.
        /// </summary>
        public ListView<ColumnDatasView> SubColumns
        {
            get { return GetValue(SubColumnsProperty); }
            set { SetValue(SubColumnsProperty, value); }
        }

        public int VisualOrder
        {
            get { return GetValue(VisualOrderProperty); }
            set { SetValue(VisualOrderProperty, value); }
        }

        public int Order
        {
            get { return GetValue(OrderProperty); }
            set { SetValue(OrderProperty, value); }
        }

        public bool IsRightTypeNone
        {
            get { return GetValue(IsRightTypeNoneProperty); }
            set { SetValue(IsRightTypeNoneProperty, value); }
        }

        #endregion
    }
}
