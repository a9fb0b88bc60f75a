/*
 * Shows a checkable tool bar action as a ribbon toggle button and keeps the two in step. The
 * ribbon element is created from the type that GetRibbonElementType returns and is then passed to
 * InitializeRibbonElement, which wires the command, the tooltip and a two-way IsChecked binding.
 * Command handlers are attached to and detached from the ExtendedRibbonCommand held by the button.
 * Any change of IsChecked, whether from code or from a click through the binding, raises
 * IsCheckedChanged with the old and new values.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input.Primitives;
using RibbonToggleButton = Microsoft.Windows.Controls.Ribbon.Primitives.RibbonToggleButton;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Represents a tool bar button that stays pressed while checked (one choice of a group of modes).
    /// </summary>
    public class ToolBarToggleButtonAction : ToolBarControlActionBase, ICheckable
    {
        /// <summary>
        /// Identifies the <see cref="IsChecked"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked", typeof(bool?), typeof(ToolBarToggleButtonAction),
            new UIPropertyMetadata(false, OnIsCheckedChanged));

        /// <summary>
        /// Gets or sets whether the button is checked.
        /// </summary>
        public bool? IsChecked
        {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// Raised when <see cref="IsChecked"/> changes.
        /// </summary>
        public event EventHandler<ValueChangedEventArgs> IsCheckedChanged;

        internal override Type GetRibbonElementType()
        {
            return typeof(RibbonToggleButton);
        }

        internal override void InitializeRibbonElement(FrameworkElement element)
        {
            // Both checks run before the base initialization, so an element of the wrong type
            // fails before any of it is set up.
            if (element == null) throw new ArgumentNullException("element");
            var toggle = element as RibbonToggleButton;
            if (toggle == null) throw new ArgumentException("element should be of type RibbonToggleButton");

            base.InitializeRibbonElement(element);
            toggle.Focusable = false;

            // Same command wiring as a plain button: the multibinding, or a fallback command bound to this action.
            toggle.SetBinding(ButtonBase.CommandProperty, GetMultiBindingForRibbonCommand(toggle));
            // The fallback is assigned only when the multibinding yields no command; a new
            // ExtendedRibbonCommand built on this action then serves as the command.
            if (toggle.Command == null)
            {
                toggle.Command = new ExtendedRibbonCommand(this);
            }

            // The cast gives null when the bound command is of another type, and the tooltip is
            // then initialized without a command.
            InitializeToolTip(toggle, toggle.Command as ExtendedRibbonCommand);

            toggle.CommandParameter = toggle;
            toggle.CommandTarget = toggle;
            toggle.SetBinding(ButtonBase.CommandTargetProperty, new Binding("CommandTarget") { Source = this, Mode = BindingMode.TwoWay });
            // Two-way binding: a click writes the new state back to this action, which raises
            // IsCheckedChanged; setting IsChecked in code checks or unchecks the button.
            toggle.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked") { Source = this, Mode = BindingMode.TwoWay });
        }

        internal override void AddCommandEventHandlers(FrameworkElement element, CanExecuteRoutedEventHandler canExecuteHandler, ExecutedRoutedEventHandler executedHandler)
        {
            var toggle = element as RibbonToggleButton;
            var command = toggle == null ? null : toggle.Command as ExtendedRibbonCommand;
            // Handlers are attached only when the element is a RibbonToggleButton holding an
            // ExtendedRibbonCommand; any other element or command gets none, and null handlers are
            // skipped.
            if (command != null)
            {
                if (canExecuteHandler != null)
                    command.CanExecute += canExecuteHandler;
                if (executedHandler != null)
                    command.Executed += executedHandler;
            }
        }

        internal override void RemoveCommandEventHandlers(FrameworkElement element, CanExecuteRoutedEventHandler canExecuteHandler, ExecutedRoutedEventHandler executedHandler)
        {
            var toggle = element as RibbonToggleButton;
            if (toggle != null)
            {
                var command = toggle.Command as ExtendedRibbonCommand;
                if (command != null)
                {
                    if (canExecuteHandler != null)
                        command.CanExecute -= canExecuteHandler;
                    if (executedHandler != null)
                        command.Executed -= executedHandler;
                }
                // The command is cleared even when it was not an ExtendedRibbonCommand, so the
                // button executes nothing after the handlers are removed.
                toggle.Command = null;
            }
        }

        private static void OnIsCheckedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ToolBarToggleButtonAction action = (ToolBarToggleButtonAction)sender;
            EventHandler<ValueChangedEventArgs> handler = action.IsCheckedChanged;
            if (handler != null)
            {
                // Example: unchecking a checked button gives ValueChangedEventArgs with old value
                // true and new value false.
                handler(action, new ValueChangedEventArgs(e.OldValue, e.NewValue));
            }
        }
    }
}
