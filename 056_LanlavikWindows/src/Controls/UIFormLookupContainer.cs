/*
 * Builds the form-style lookup content from a FormDescriptor. The constructor copies the
 * descriptor's settings onto the container and builds the item grid through
 * UIDescriptableControlHelper. It creates each optional pane from its ControlTemplate and wraps
 * the grid in a UIFormLookupControl, which becomes Content. Each time the DataContext becomes a
 * non-null object, the grid's ItemsSource and SelectionMode are bound to that object's Items and
 * SelectionMode. GetBindingForTitle picks the window title: the descriptor's Title when it is
 * non-empty, otherwise the kind's Description.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Descriptor;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Conteneur de lookup en formulaire : la liste des éléments et les volets (filtre, détail, recherche, commentaire)
    /// que décrit le <see cref="FormDescriptor"/> du type de lookup.
    /// </summary>
    internal class UIFormLookupContainer : UIFormLookupContainerBase
    {
        /// <summary>
        /// The kind's ControlDescriptor must be a FormDescriptor, because the other constructor
        /// reads its members without checking for null.
        /// </summary>
        internal UIFormLookupContainer(UILookupKind kind)
            : this(kind.ControlDescriptor as FormDescriptor, kind)
        {
        }

        internal UIFormLookupContainer(FormDescriptor descriptor, LookupKindBase kind)
        {
            Descriptor = descriptor;
            ClearFiltersMode = descriptor.ClearFiltersMode;
            ResizeMode = descriptor.ResizeMode;

            // The grid is built before the panes because it becomes the Content of the
            // UIFormLookupControl below.
            DataItemsControl = UIDescriptableControlHelper.CreateDisplayDataItemsControl(descriptor.Columns, kind, true);
            DataItemsControl.NavigateOnMouseWheel = descriptor.NavigateOnMouseWheel;
            DataItemsControl.FrozenColumnCount = descriptor.FrozenColumnCount;
            // A default name is set only when the helper left the grid unnamed, so any existing
            // name is kept.
            if (string.IsNullOrEmpty(DataItemsControl.Name))
            {
                DataItemsControl.Name = "PART_Lookup_DisplayDataItemsControl";
            }
            // A GridWidth of zero or less keeps the width the helper gave. The same rule applies
            // to GridHeight below.
            if (descriptor.GridWidth > 0)
            {
                DataItemsControl.Width = descriptor.GridWidth;
            }
            if (descriptor.GridHeight > 0)
            {
                DataItemsControl.Height = descriptor.GridHeight;
            }

            UIFormatStateManager.SetFormatStateMode(this, descriptor.FormatStateMode);
            UIFormatStateManager.SetId(this, descriptor.FormatStateId);

            var formLookupControl = new UIFormLookupControl
            {
                IsWideList = descriptor.IsWideList,
                FilterPart = LoadPart(descriptor.FilterPart),
                FilterVisibility = descriptor.FilterVisibility,
                FilterRightType = descriptor.FilterRightType,
                IsFilterExpanded = descriptor.IsFilterExpanded,
                IsFilterScrollable = descriptor.IsFilterScrollable,
                OnlyShowFilterOverThreshold = descriptor.OnlyShowFilterOverThreshold,
                DetailsPart = LoadPart(descriptor.DetailsPart),
                DetailsVisibility = descriptor.DetailsVisibility,
                DetailsRightType = descriptor.DetailsRightType,
                IsSlaveExpanded = descriptor.IsDetailsExpanded,
                IsSlaveScrollable = descriptor.IsDetailsScrollable,
                SearchPart = LoadPart(descriptor.SearchPart),
                SearchVisibility = descriptor.SearchVisibility,
                SearchRightType = descriptor.SearchRightType,
                CommentPart = LoadPart(descriptor.CommentPart),
                PredictableFilterWidthWhenIsWideListFalse = descriptor.PredictableFilterWidthWhenIsWideListFalse,
                PredictableDetailsWidthWhenIsWideListFalse = descriptor.PredictableDetailsWidthWhenIsWideListFalse,
                Content = DataItemsControl
            };
            Content = formLookupControl;

            DataContextChanged += UIFormLookupContainer_DataContextChanged;
        }

        /// <summary>
        /// Titre de la fenêtre du lookup : celui de la description, sinon la description du type de lookup.
        /// </summary>
        internal static BindingBase GetBindingForTitle(LookupKindBase kind, FormDescriptor descriptor)
        {
            if (descriptor != null && !string.IsNullOrEmpty(descriptor.Title))
            {
                // The binding goes to the descriptor's Title dependency property, so later changes
                // to Title update the window title.
                return new Binding(FormDescriptor.TitleProperty.Name) { Source = descriptor };
            }
            return new Binding("Description") { Source = kind };
        }

        /// <summary>
        /// A null template gives no pane. Otherwise LoadContent builds a new element tree for this
        /// container, and a root that is not a UIElement also yields null.
        /// </summary>
        private static UIElement LoadPart(ControlTemplate template)
        {
            return template != null ? template.LoadContent() as UIElement : null;
        }

        /// <summary>
        /// La liste suit les éléments et le mode de sélection du module affiché.
        /// </summary>
        private void UIFormLookupContainer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null DataContext leaves the earlier bindings in place, still pointing at the
            // previous source object.
            if (e.NewValue != null)
            {
                DataItemsControl.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Items") { Source = e.NewValue });
                DataItemsControl.SetBinding(Microsoft.Windows.Controls.DataGrid.SelectionModeProperty, new Binding("SelectionMode") { Source = e.NewValue });
            }
        }
    }
}
