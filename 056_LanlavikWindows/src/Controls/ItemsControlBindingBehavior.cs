/*
 * Binding behavior built on ControlBindingBehavior whose InternalGetType override reports
 * ItemsControl as the element type it handles.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    internal class ItemsControlBindingBehavior : ControlBindingBehavior
    {
        protected override Type InternalGetType()
        {
            return typeof(ItemsControl);
        }
    }
}
