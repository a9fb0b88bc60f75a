/*
 * Selector binding behavior applied to TabControl; its CanEditOnBindingExpression override returns
 * true for every element without inspecting it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls.Internal
{
    internal class ExtendedTabControlBindingBehavior : SelectorBindingBehavior
    {
        protected override Type InternalGetType()
        {
            return typeof(TabControl);
        }

        protected override bool CanEditOnBindingExpression(UIElement uiElement)
        {
            return true;
        }
    }
}
