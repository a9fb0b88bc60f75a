/*
 * Binding behavior for ComboBox that keeps the selector's selection handling and adds the combo's
 * Text property to the main binding properties, alongside selected index, value and item.
 */
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls.Internal
{
    internal sealed class ComboBoxBindingBehavior : SelectorBindingBehavior
    {
        protected override Type InternalGetType()
        {
            return typeof(ComboBox);
        }

        /// <summary>
        /// A fresh array is returned on each read.
        /// </summary>
        protected override System.Windows.DependencyProperty[] MainBindingProperties
        {
            get
            {
                return new System.Windows.DependencyProperty[] {
                    Selector.SelectedIndexProperty,
                    Selector.SelectedValueProperty,
                    Selector.SelectedItemProperty,
                    ComboBox.TextProperty
                };
            }
        }
    }
}
