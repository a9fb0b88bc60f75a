/*
 * Combo-box form of a lookup container. The constructor names the grid and applies the
 * descriptor's mouse-wheel navigation and maximum element count. It loads the descriptor's
 * optional footer template and turns off the virtualization cache. A new DataContext rebinds the
 * grid's ItemsSource and SelectionMode to it. Enter, or Tab under the stated condition, closes and
 * commits the lookup.
 */
namespace Lanlavik.Windows.Controls
{
    using Lanlavik.Windows.Lookups;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Lookups.Internal;

    using Lanlavik.Windows.Lookups.Descriptor;

    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Controls.Lookups.Internal;

    internal class UIComboBoxLookupContainer : UIComboBoxLookupContainerBase
    {
        internal UIComboBoxLookupContainer(ComboBoxDescriptor descriptor, LookupKindBase kind) : base(descriptor, kind)
        {
            DataItemsControl.Name = "DDIC_UIComboBoxControl";
            DataItemsControl.NavigateOnMouseWheel = descriptor.NavigateOnMouseWheel;
            this.NbMaxElements = descriptor.NbMaxDisplayedElements;

            // The footer is loaded only when Content is a UIComboBoxLookupControl and the
            // descriptor defines a FooterPart.
            var mwc = this.Content as UIComboBoxLookupControl;
            if (descriptor != null && mwc != null)
            {
                if (descriptor.FooterPart != null)
                {
                    mwc.FooterPart = descriptor.FooterPart.LoadContent() as System.Windows.UIElement;
                }
            }

            // A zero cache length means no items are realized before or after the visible area.
            VirtualizingPanel.SetCacheLength(DataItemsControl, new VirtualizationCacheLength(0, 0));
        }

        internal UIComboBoxLookupContainer(UILookupKind kind)
            : this(kind.ControlDescriptor as ComboBoxDescriptor, kind)
        {
        }

        protected override void OnDataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // A null new DataContext leaves the previous bindings in place.
            if (e.NewValue != null)
            {
                DataItemsControl.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding("Items") { Source = e.NewValue });
                DataItemsControl.SetBinding(Microsoft.Windows.Controls.DataGrid.SelectionModeProperty, new System.Windows.Data.Binding("SelectionMode") { Source = e.NewValue });
            }
        }

        protected override void OnDataItemsControlPreviewKeyDown(object sender, KeyEventArgs e)
        {
            var lookupBindingBehavior = BindingBehavior.GetBindingBehavior(this.Lookup) as LookupBindingBehavior;

            // Enter always commits; Tab commits only when no LookupBindingBehavior is attached or
            // keyboard focus is inside this container.
            if ((e.Key == Key.Enter)
                || (e.Key == Key.Tab && (lookupBindingBehavior == null || this.IsKeyboardFocusWithin == true)))
            {
                TraceLookup.OnPreviewKeyDown_Begin(this, e.Key);

                // The flag stays true for the whole commit and is reset in finally even if the
                // commit throws.
                this.IsChangingSelectionByVisual = true;
                try
                {
                    this.CloseAndCommitLookup(true);

                    // Only Enter is marked handled, so Tab can still move focus.
                    if (e.Key == Key.Enter)
                        e.Handled = true;
                }
                finally
                {
                    this.IsChangingSelectionByVisual = false;
                    TraceLookup.OnPreviewKeyDown_End(this, e.Key);
                }
            }

            base.OnDataItemsControlPreviewKeyDown(sender, e);
        }
    }
}
