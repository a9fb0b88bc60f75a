using System;
using System.Windows;
using System.Windows.Data;
using Microsoft.Windows.Controls.Ribbon;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Represents a tool bar split button that stays pressed while checked (one choice of a group of modes).
    /// </summary>
    public class ToolBarToggleSplitButtonAction : ToolBarSplitButtonAction, ICheckable
    {
        /// <summary>
        /// Identifies the <see cref="IsChecked"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked", typeof(bool?), typeof(ToolBarToggleSplitButtonAction),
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
            return typeof(ExtendedRibbonToggleSplitButton);
        }

        internal override void InitializeRibbonElement(FrameworkElement element)
        {
            base.InitializeRibbonElement(element);

            RibbonToggleSplitButton toggle = element as RibbonToggleSplitButton;
            if (toggle != null)
            {
                Binding binding = new Binding("IsChecked") { Source = this, Mode = BindingMode.TwoWay, TargetNullValue = false };
                toggle.SetBinding(RibbonToggleSplitButton.IsCheckedProperty, binding);
            }
        }

        private static void OnIsCheckedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ToolBarToggleSplitButtonAction action = (ToolBarToggleSplitButtonAction)sender;
            EventHandler<ValueChangedEventArgs> handler = action.IsCheckedChanged;
            if (handler != null)
            {
                handler(action, new ValueChangedEventArgs(e.OldValue, e.NewValue));
            }
        }
    }
}
