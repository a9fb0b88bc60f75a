/*
 * Represents a combo box entry of a ribbon toolbar as dependency properties and turns it into
 * RibbonComboBoxItem visuals. GetRibbonElementType names that element type.
 * InitializeRibbonElement checks a given element, runs the base setup, and then two-way binds the
 * item's content and selection to Header and IsSelected, so either side can change them. The
 * Selected and Unselected events store no handlers on the action; they pass each subscription
 * straight to the combo box items held in VisualList.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Windows.Controls.Ribbon;

using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Input
{

    #region ToolBarComboBoxItemAction
    /// <summary>
    /// The ToolBarControlAction corresponding to RibbonComboBoxItem
    /// </summary>
    public class ToolBarComboBoxItemAction : ToolBarControlActionBase
    {
        /// <summary>
        /// Gets or sets a boolean value indicating if this control is selected
        /// </summary>
        public bool IsSelected
        {
          get { return (bool)GetValue(IsSelectedProperty); }
          set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Register a DependencyProperty for the IsSelected property.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
        DependencyProperty.Register(
          "IsSelected",
          typeof(bool),
          typeof(ToolBarComboBoxItemAction),
          new UIPropertyMetadata(false));

        public override void Refresh()
        {
            base.Refresh();

            PartialRefresh();
        }

        private void PartialRefresh()
        {
        }

        internal override Type GetRibbonElementType()
        {
            return typeof(RibbonComboBoxItem);
        }

        /// <summary>
        /// Throws ArgumentNullException for null and ArgumentException for any element that is not
        /// a RibbonComboBoxItem, both before the base setup touches it.
        /// </summary>
        internal override void InitializeRibbonElement(FrameworkElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            RibbonComboBoxItem ribbonComboBoxItem = element as RibbonComboBoxItem;
            if (ribbonComboBoxItem == null)
            {
                throw new ArgumentException("element should be of type RibbonComboBoxItem");
            }

            base.InitializeRibbonElement(element);

            // The item does not take keyboard focus.
            ribbonComboBoxItem.Focusable = false;

            // Header feeds the item's Content, and because the binding is two-way a change to
            // Content is written back to Header. The same Binding variable is reused for the next
            // property.
            Binding b = new Binding("Header") { Source = this, Mode = BindingMode.TwoWay };
            ribbonComboBoxItem.SetBinding(ContentControl.ContentProperty, b);

            b = new Binding("IsSelected") { Source = this, Mode = BindingMode.TwoWay };
            // ListBoxItem.IsSelectedProperty is the selection property the combo box item
            // inherits. Picking the item in the ribbon sets IsSelected on this action, and setting
            // IsSelected selects the item.
            ribbonComboBoxItem.SetBinding(ListBoxItem.IsSelectedProperty, b);
        }

        #region Ribbon events

        /// <summary>
        /// Raised when the control is selected
        /// </summary>
        public event RoutedEventHandler Selected
        {
            // Handlers go only to the combo box items in VisualList at the moment of subscribing.
            // Items generated afterwards do not receive them, and entries that are not
            // RibbonComboBoxItem are skipped.
            add
            {
                foreach (FrameworkElement element in VisualList)
                {
                    RibbonComboBoxItem item = element as RibbonComboBoxItem;
                    if (item != null)
                    {
                        item.Selected += value;
                    }
                }
            }
            remove
            {
                foreach (FrameworkElement element in VisualList)
                {
                    RibbonComboBoxItem item = element as RibbonComboBoxItem;
                    if (item != null)
                    {
                        item.Selected -= value;
                    }
                }
            }
        }

        /// <summary>
        /// Raised when the control is deselected
        /// </summary>
        public event RoutedEventHandler Unselected
        {
            // Follows the same rule as Selected: only the items currently in VisualList are
            // reached.
            add
            {
                foreach (FrameworkElement element in VisualList)
                {
                    RibbonComboBoxItem item = element as RibbonComboBoxItem;
                    if (item != null)
                    {
                        item.Unselected += value;
                    }
                }
            }
            remove
            {
                foreach (FrameworkElement element in VisualList)
                {
                    RibbonComboBoxItem item = element as RibbonComboBoxItem;
                    if (item != null)
                    {
                        item.Unselected -= value;
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
