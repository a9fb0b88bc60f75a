// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: a column of check boxes bound to a boolean value.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Microsoft.Windows.Controls
{
    public class DataGridCheckBoxColumn : DataGridBoundColumn
    {
        public static readonly DependencyProperty IsThreeStateProperty =
            ToggleButton.IsThreeStateProperty.AddOwner(typeof(DataGridCheckBoxColumn), new FrameworkPropertyMetadata(false));

        public bool IsThreeState
        {
            get { return (bool)GetValue(IsThreeStateProperty); }
            set { SetValue(IsThreeStateProperty, value); }
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            return CreateCheckBox(false);
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return CreateCheckBox(true);
        }

        /// <summary>
        /// Unlike the toolkit's check box column, which flips the value when editing begins with a
        /// click or the space key, this stub only focuses the box and returns its current value, so
        /// starting an edit never changes the check.
        /// </summary>
        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            var checkBox = editingElement as CheckBox;
            if (checkBox == null)
                return null;
            checkBox.Focus();
            return checkBox.IsChecked;
        }

        protected override void CancelCellEdit(FrameworkElement editingElement, object uneditedValue)
        {
            var checkBox = editingElement as CheckBox;
            if (checkBox != null)
                checkBox.IsChecked = (bool?)uneditedValue;
        }

        protected override bool CommitCellEdit(FrameworkElement editingElement)
        {
            var checkBox = editingElement as CheckBox;
            var expression = checkBox?.GetBindingExpression(ToggleButton.IsCheckedProperty);
            if (expression == null)
                return true;
            expression.UpdateSource();
            return !expression.HasError;
        }

        private CheckBox CreateCheckBox(bool isEditing)
        {
            var checkBox = new CheckBox
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                IsThreeState = IsThreeState,
                IsHitTestVisible = isEditing,
                Focusable = isEditing
            };
            ApplyStyle(checkBox, isEditing ? EditingElementStyle : ElementStyle);
            ApplyBinding(checkBox, ToggleButton.IsCheckedProperty);
            return checkBox;
        }
    }
}
