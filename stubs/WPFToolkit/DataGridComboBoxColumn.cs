// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: a column whose cells pick one item of a list, shown and edited in a ComboBox bound to the
// row's item through SelectedItemBinding.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Microsoft.Windows.Controls
{
    public class DataGridComboBoxColumn : DataGridColumn
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            ItemsControl.ItemsSourceProperty.AddOwner(typeof(DataGridComboBoxColumn), new FrameworkPropertyMetadata(null));

        private BindingBase _selectedItemBinding;

        /// <summary>Items that the cells' combo box offers.</summary>
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>Binding of the selected item of the cells to the row's item.</summary>
        public virtual BindingBase SelectedItemBinding
        {
            get { return _selectedItemBinding; }
            set
            {
                if (_selectedItemBinding == value)
                    return;
                _selectedItemBinding = value;
                var path = (value as Binding)?.Path?.Path;
                if (string.IsNullOrEmpty(SortMemberPath) && !string.IsNullOrEmpty(path))
                    SortMemberPath = path;
                NotifyPropertyChanged("SelectedItemBinding");
            }
        }

        /// <summary>Clipboard value: the selected item unless another binding is given.</summary>
        public override BindingBase ClipboardContentBinding
        {
            get { return base.ClipboardContentBinding ?? SelectedItemBinding; }
            set { base.ClipboardContentBinding = value; }
        }

        public override string GetBindingPath()
        {
            return (SelectedItemBinding as Binding)?.Path?.Path ?? base.GetBindingPath();
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // Outside edition the combo box only shows the value: it takes no focus nor click.
            var comboBox = CreateComboBox();
            comboBox.IsHitTestVisible = false;
            comboBox.Focusable = false;
            return comboBox;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return CreateComboBox();
        }

        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            var comboBox = editingElement as ComboBox;
            if (comboBox == null)
                return null;
            comboBox.Focus();
            return comboBox.SelectedItem;
        }

        protected override void CancelCellEdit(FrameworkElement editingElement, object uneditedValue)
        {
            var comboBox = editingElement as ComboBox;
            if (comboBox != null)
                comboBox.SelectedItem = uneditedValue;
        }

        protected override bool CommitCellEdit(FrameworkElement editingElement)
        {
            var comboBox = editingElement as ComboBox;
            var expression = comboBox?.GetBindingExpression(Selector.SelectedItemProperty);
            if (expression == null)
                return true;
            expression.UpdateSource();
            return !expression.HasError;
        }

        private ComboBox CreateComboBox()
        {
            var comboBox = new ComboBox { ItemsSource = ItemsSource };
            if (SelectedItemBinding != null)
                BindingOperations.SetBinding(comboBox, Selector.SelectedItemProperty, SelectedItemBinding);
            return comboBox;
        }
    }
}
