/*
 * Binding behavior built on FrameworkElementBindingBehavior whose InternalGetType override reports
 * FrameworkElement as the element type it handles.
 */
using System;
using System.Windows;
using Lanlavik.Windows.Controls.Internal;

namespace Lanlavik.Windows.Controls
{
    internal class GenericFrameworkElementBindingBehavior : FrameworkElementBindingBehavior
    {
        protected override Type InternalGetType()
        {
            return typeof(FrameworkElement);
        }

    }
}
