/*
 * Pushes a Selector's selection changes into its bound source only when the change follows a user
 * action. Handlers attached in OnAttach record the latest input event on each selector in a
 * private attached property. SelectionChanged reads that marker and overwrites it. If the marker
 * was a non-Tab key press or a left mouse press, it updates the binding source, or reverts the
 * selection for read-only combo boxes and non-editable bindings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Lanlavik.Windows.Controls.Internal
{
    internal class SelectorBindingBehavior : ControlBindingBehavior
    {
        /// <summary>
        /// Per-selector marker of the last event seen; the empty-string default lets the
        /// comparisons below run before any event has been recorded.
        /// </summary>
        private static readonly DependencyProperty EventForSelectionChangedProperty = DependencyProperty.RegisterAttached(
            "EventForSelectionChanged",
            typeof(string),
            typeof(SelectorBindingBehavior),
            new PropertyMetadata(""));
        private const string PreviewKeyDown = "PreviewKeyDown";
        private const string PreviewMouseLeftButtonDown = "PreviewMouseLeftButtonDown";

        protected override Type InternalGetType()
        {
            return typeof(Selector);
        }

        protected override DependencyProperty[] MainBindingProperties
        {
            get
            {
                return new DependencyProperty[] { Selector.SelectedIndexProperty, Selector.SelectedValueProperty, Selector.SelectedItemProperty };
            }
        }

        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);
            Selector selector = (Selector)frameworkElement;
            selector.SelectionChanged += new SelectionChangedEventHandler(selector_SelectionChanged);
            selector.PreviewKeyDown += new KeyEventHandler(selector_PreviewKeyDown);
            selector.PreviewKeyUp += new KeyEventHandler(selector_PreviewKeyUp);
            selector.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(selector_PreviewMouseLeftButtonDown);
            selector.RequestBringIntoView += new RequestBringIntoViewEventHandler(selector_RequestBringIntoView);
        }

        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            base.OnDetach(frameworkElement);
            Selector selector = (Selector)frameworkElement;
            selector.SelectionChanged -= new SelectionChangedEventHandler(selector_SelectionChanged);
            selector.PreviewKeyDown -= new KeyEventHandler(selector_PreviewKeyDown);
            selector.PreviewKeyUp -= new KeyEventHandler(selector_PreviewKeyUp);
            selector.PreviewMouseLeftButtonDown -= new MouseButtonEventHandler(selector_PreviewMouseLeftButtonDown);
            selector.RequestBringIntoView -= new RequestBringIntoViewEventHandler(selector_RequestBringIntoView);
        }

        private void selector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Selector selector = (Selector)sender;
            // This is the first removed item, or null when nothing was selected before; it is used
            // to restore the previous selection when the change is rejected.
            object oldValue = (e.RemovedItems.Count > 0) ? e.RemovedItems[0] : null;
            string lastEvent = (string)selector.GetValue(EventForSelectionChangedProperty);
            // The marker is replaced before any work, so the nested SelectionChanged raised by
            // restoring SelectedItem below sees "SelectionChanged" and is skipped. A second change
            // caused by the same key press is skipped the same way.
            selector.SetValue(EventForSelectionChangedProperty, "SelectionChanged");
            if (lastEvent.Equals(SelectorBindingBehavior.PreviewKeyDown) || lastEvent.Equals(SelectorBindingBehavior.PreviewMouseLeftButtonDown))
            {
                ComboBox comboBox;
                bool isReadOnly = false;
                // Only a ComboBox carries IsReadOnly; any other selector is treated as writable.
                if ((comboBox = selector as ComboBox) != null)
                {
                    isReadOnly = comboBox.IsReadOnly;
                }
                if (!isReadOnly && base.EditOnBindingExpression(selector))
                {
                    BindingExpression[] bindingExpressions = base.GetInternalBindingExpressions(selector);
                    if (bindingExpressions != null && bindingExpressions.Length > 0)
                    {
                        // Handled is true exactly when the source update fails validation, which
                        // stops the event from routing further.
                        e.Handled = !base.UpdateSourceOfBindingExpression(bindingExpressions, selector).IsValidated;
                    }
                }
                else
                {
                    // A read-only or non-editable selector gets its previous item back: picking B
                    // over A restores A.
                    e.Handled = true;
                    selector.SelectedItem = oldValue;
                }
            }
        }

        private void selector_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Tab is excluded so that a key press which only moves focus does not mark the next
            // selection change as a user edit.
            if (e.Key != Key.Tab)
            {
                Selector selector = (Selector)sender;
                selector.SetValue(EventForSelectionChangedProperty, SelectorBindingBehavior.PreviewKeyDown);
            }
        }

        /// <summary>
        /// Releasing a key resets the marker, so selection changes that arrive after the key press
        /// are not pushed to the source.
        /// </summary>
        private void selector_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            Selector selector = (Selector)sender;
            selector.SetValue(EventForSelectionChangedProperty, "PreviewKeyUp");
        }

        private void selector_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Selector selector = (Selector)sender;
            selector.SetValue(EventForSelectionChangedProperty, SelectorBindingBehavior.PreviewMouseLeftButtonDown);
        }

        /// <summary>
        /// A bring-into-view request also resets the marker, so a selection change tied to it is
        /// not treated as user input.
        /// </summary>
        private void selector_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            Selector selector = (Selector)sender;
            selector.SetValue(EventForSelectionChangedProperty, "RequestBringIntoView");
        }
    }
}
