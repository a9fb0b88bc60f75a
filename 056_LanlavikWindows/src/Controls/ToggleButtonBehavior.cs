/*
 * Attaches to a ToggleButton and controls when its IsChecked binding may change and when the new
 * value is written back. OnAttach and OnDetach add and remove the same five handlers. The preview
 * mouse and key handlers cancel input when EditOnBindingExpression returns false, and the Checked
 * and Unchecked handlers pass the button to ToggleButton_ChangeValue.
 */
namespace Lanlavik.Windows.Controls {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    internal class ToggleButtonBehavior : ControlBindingBehavior {
        protected override DependencyProperty[] MainBindingProperties {
            get {
                return new DependencyProperty[] {
                    ToggleButton.IsCheckedProperty
                };
            }
        }

        protected override Type InternalGetType() {
            return typeof(ToggleButton);
        }

        protected override void OnAttach(FrameworkElement frameworkElement) {
            base.OnAttach(frameworkElement);
            ToggleButton toggleButton = (ToggleButton)frameworkElement;
            // The press and the left-button release share one handler, so its checks run on both.
            toggleButton.PreviewMouseLeftButtonUp += toggleButton_PreviewMouseDown;
            toggleButton.PreviewMouseDown += toggleButton_PreviewMouseDown;
            toggleButton.PreviewKeyDown += toggleButton_PreviewKeyDown;
            toggleButton.Checked += toggleButton_Checked;
            toggleButton.Unchecked += toggleButton_Unchecked;
        }

        /// <summary>
        /// Must remove exactly the handlers OnAttach added.
        /// </summary>
        protected override void OnDetach(FrameworkElement frameworkElement) {
            base.OnDetach(frameworkElement);
            ToggleButton toggleButton = (ToggleButton)frameworkElement;
            toggleButton.PreviewMouseLeftButtonUp -= toggleButton_PreviewMouseDown;
            toggleButton.PreviewMouseDown -= toggleButton_PreviewMouseDown;
            toggleButton.PreviewKeyDown -= toggleButton_PreviewKeyDown;
            toggleButton.Checked -= toggleButton_Checked;
            toggleButton.Unchecked -= toggleButton_Unchecked;
        }

        void ToggleButton_ChangeValue(ToggleButton toggleButton) {
            Microsoft.Windows.Controls.DataGridCell dataGridCell = toggleButton.Parent as Microsoft.Windows.Controls.DataGridCell;
            // Only a DataGridCell that is the button's direct Parent is checked; if that cell is
            // read-only, nothing is written back.
            if (dataGridCell != null && ExtendedDataGridHelper.GetIsCellReadOnly(dataGridCell))
                return;
            var bindingExpressions = GetInternalBindingExpressions(toggleButton);
            if (bindingExpressions != null) {
                UpdateSourceOfBindingExpression(bindingExpressions, toggleButton);
            }
        }

        void toggleButton_PreviewKeyDown(object sender, KeyEventArgs e) {
            // System keystrokes and Tab pass through so focus can still move. Any other key, such
            // as Space, is swallowed when EditOnBindingExpression returns false.
            if (KeyHelper.IsSystemKeyStroke(e) || e.Key == Key.Tab)
                return;
            if (!EditOnBindingExpression(sender as DependencyObject)) {
                e.Handled = true;
            }
        }

        void toggleButton_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
            FrameworkElement focusedComponent = Lanlavik.Windows.Data.BindingHelper.GetFocusComponent();
            // When another element has focus, its value is pushed first. If that returns false,
            // the click is blocked and EditOnBindingExpression is never called, because ||
            // short-circuits.
            if ((!object.Equals(focusedComponent, sender) && !Lanlavik.Windows.Data.BindingHelper.UpdateSourceFromFocusedElement()) || !EditOnBindingExpression((DependencyObject)sender)) {
                e.Handled = true;
            }
        }

        void toggleButton_Checked(object sender, RoutedEventArgs e) {
            ToggleButton_ChangeValue((ToggleButton)sender);
        }

        void toggleButton_Unchecked(object sender, RoutedEventArgs e) {
            ToggleButton_ChangeValue((ToggleButton)sender);
        }
    }
}
