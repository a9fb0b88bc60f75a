// Stand-in for the Xceed Extended WPF Toolkit (Xceed.Wpf.Toolkit.PropertyGrid), a third-party control
// library that no package registry serves: one row of the property grid, showing the name, the value
// (edited in a text box bound to the property) and the description of a property of the selected object.
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public class PropertyItemBase : Control
    {
        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register("Description", typeof(string), typeof(PropertyItemBase), new PropertyMetadata(null));

        public static readonly DependencyProperty DisplayNameProperty =
            DependencyProperty.Register("DisplayName", typeof(string), typeof(PropertyItemBase), new PropertyMetadata(null));

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(PropertyItemBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        static PropertyItemBase()
        {
            TemplateProperty.OverrideMetadata(typeof(PropertyItemBase), new FrameworkPropertyMetadata(CreateTemplate()));
        }

        internal PropertyItemBase(PropertyGrid owner, PropertyDescriptor descriptor, object instance)
        {
            Owner = owner;
            PropertyDescriptor = descriptor;
            Instance = instance;
            DisplayName = descriptor.DisplayName;
            Description = descriptor.Description;
            SetBinding(ValueProperty, new Binding(descriptor.Name) { Source = instance, Mode = descriptor.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay });
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public string DisplayName
        {
            get { return (string)GetValue(DisplayNameProperty); }
            set { SetValue(DisplayNameProperty, value); }
        }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public PropertyDescriptor PropertyDescriptor { get; private set; }

        internal object Instance { get; private set; }

        internal PropertyGrid Owner { get; private set; }

        protected override void OnGotKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            Owner.SelectedPropertyItem = this;
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var item = (PropertyItemBase)d;
            if (item.Owner != null)
                item.Owner.OnPropertyValueChanged(item, e.OldValue, e.NewValue);
        }

        /// <summary>
        /// Every property is edited as text in a TextBox, whatever its type, and its description
        /// shows only as a tooltip on the name. The Xceed grid chooses an editor by type instead,
        /// such as a check box for a bool or a combo box for an enum.
        /// </summary>
        private static ControlTemplate CreateTemplate()
        {
            var grid = new FrameworkElementFactory(typeof(DockPanel));
            var name = new FrameworkElementFactory(typeof(TextBlock));
            name.SetValue(FrameworkElement.WidthProperty, 150.0);
            name.SetValue(DockPanel.DockProperty, Dock.Left);
            name.SetBinding(TextBlock.TextProperty, new Binding("DisplayName") { RelativeSource = RelativeSource.TemplatedParent });
            name.SetBinding(FrameworkElement.ToolTipProperty, new Binding("Description") { RelativeSource = RelativeSource.TemplatedParent });
            var value = new FrameworkElementFactory(typeof(TextBox));
            value.SetBinding(TextBox.TextProperty, new Binding("Value") { RelativeSource = RelativeSource.TemplatedParent, Mode = BindingMode.TwoWay });
            grid.AppendChild(name);
            grid.AppendChild(value);
            return new ControlTemplate(typeof(PropertyItemBase)) { VisualTree = grid };
        }
    }
}
