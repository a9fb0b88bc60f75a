// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: a column whose cells show one bound value of the row's item.
using System;
using System.Windows;
using System.Windows.Data;

namespace Microsoft.Windows.Controls
{
    public abstract class DataGridBoundColumn : DataGridColumn
    {
        public static readonly DependencyProperty ElementStyleProperty =
            DependencyProperty.Register("ElementStyle", typeof(Style), typeof(DataGridBoundColumn), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty EditingElementStyleProperty =
            DependencyProperty.Register("EditingElementStyle", typeof(Style), typeof(DataGridBoundColumn), new FrameworkPropertyMetadata(null));

        private BindingBase _binding;

        /// <summary>Binding of the cells' value to the row's item.</summary>
        public virtual BindingBase Binding
        {
            get { return _binding; }
            set
            {
                if (_binding == value)
                    return;
                var old = _binding;
                _binding = value;
                var path = (value as Binding)?.Path?.Path;
                if (string.IsNullOrEmpty(SortMemberPath) && !string.IsNullOrEmpty(path))
                    SortMemberPath = path;
                OnBindingChanged(old, value);
            }
        }

        public Style ElementStyle
        {
            get { return (Style)GetValue(ElementStyleProperty); }
            set { SetValue(ElementStyleProperty, value); }
        }

        public Style EditingElementStyle
        {
            get { return (Style)GetValue(EditingElementStyleProperty); }
            set { SetValue(EditingElementStyleProperty, value); }
        }

        /// <summary>Clipboard value: the cell binding unless another binding is given.</summary>
        public override BindingBase ClipboardContentBinding
        {
            get { return base.ClipboardContentBinding ?? Binding; }
            set { base.ClipboardContentBinding = value; }
        }

        public override string GetBindingPath()
        {
            return (Binding as Binding)?.Path?.Path ?? base.GetBindingPath();
        }

        /// <summary>Value as the cell shows it: formatted by the binding's StringFormat and converter when it has them.</summary>
        public object FormatData(object value)
        {
            var binding = Binding as Binding;
            if (binding == null)
                return value;
            if (binding.Converter != null)
                value = binding.Converter.Convert(value, typeof(object), binding.ConverterParameter, binding.ConverterCulture ?? System.Globalization.CultureInfo.CurrentCulture);
            if (!string.IsNullOrEmpty(binding.StringFormat) && value != null)
                value = string.Format(binding.ConverterCulture ?? System.Globalization.CultureInfo.CurrentCulture,
                    binding.StringFormat.Contains("{") ? binding.StringFormat : "{0:" + binding.StringFormat + "}", value);
            return value;
        }

        protected virtual void OnBindingChanged(BindingBase oldBinding, BindingBase newBinding)
        {
            NotifyPropertyChanged("Binding");
        }

        /// <summary>Applies the binding of the column to a property of a cell element.</summary>
        internal void ApplyBinding(DependencyObject target, DependencyProperty property)
        {
            if (Binding != null)
                BindingOperations.SetBinding(target, property, Binding);
            else
                BindingOperations.ClearBinding(target, property);
        }

        internal static void ApplyStyle(FrameworkElement element, Style style)
        {
            if (style != null)
                element.Style = style;
        }
    }
}
