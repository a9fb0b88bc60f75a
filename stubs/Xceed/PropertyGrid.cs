// Stand-in for the Xceed Extended WPF Toolkit (Xceed.Wpf.Toolkit.PropertyGrid), a third-party control
// library that no package registry serves: a property grid listing the browsable properties of the
// selected object (through TypeDescriptor, so custom descriptors apply), one editable row each, with
// the events the code handles.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public class PropertyGrid : Control
    {
        public static readonly DependencyProperty SelectedObjectProperty =
            DependencyProperty.Register("SelectedObject", typeof(object), typeof(PropertyGrid), new PropertyMetadata(null, OnSelectedObjectChanged));

        public static readonly DependencyProperty SelectedPropertyItemProperty =
            DependencyProperty.Register("SelectedPropertyItem", typeof(PropertyItemBase), typeof(PropertyGrid), new PropertyMetadata(null, OnSelectedPropertyItemChanged));

        public static readonly RoutedEvent PreparePropertyItemEvent =
            EventManager.RegisterRoutedEvent("PreparePropertyItem", RoutingStrategy.Bubble, typeof(PropertyItemEventHandler), typeof(PropertyGrid));

        public static readonly RoutedEvent ClearPropertyItemEvent =
            EventManager.RegisterRoutedEvent("ClearPropertyItem", RoutingStrategy.Bubble, typeof(PropertyItemEventHandler), typeof(PropertyGrid));

        public static readonly RoutedEvent PropertyValueChangedEvent =
            EventManager.RegisterRoutedEvent("PropertyValueChanged", RoutingStrategy.Bubble, typeof(PropertyValueChangedEventHandler), typeof(PropertyGrid));

        public static readonly RoutedEvent SelectedObjectChangedEvent =
            EventManager.RegisterRoutedEvent("SelectedObjectChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(PropertyGrid));

        public static readonly RoutedEvent SelectedPropertyItemChangedEvent =
            EventManager.RegisterRoutedEvent("SelectedPropertyItemChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<PropertyItemBase>), typeof(PropertyGrid));

        private readonly ObservableCollection<PropertyItemBase> _properties = new ObservableCollection<PropertyItemBase>();

        /// <summary>
        /// The template is only a scrolling flat list of rows. The Xceed grid also has category
        /// groups, sort buttons, a search box and a description pane. This stub has none of these
        /// and ignores property categories.
        /// </summary>
        static PropertyGrid()
        {
            var scroll = new FrameworkElementFactory(typeof(ScrollViewer));
            scroll.SetValue(ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            var items = new FrameworkElementFactory(typeof(ItemsControl));
            items.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Properties") { RelativeSource = RelativeSource.TemplatedParent });
            scroll.AppendChild(items);
            TemplateProperty.OverrideMetadata(typeof(PropertyGrid), new FrameworkPropertyMetadata(new ControlTemplate(typeof(PropertyGrid)) { VisualTree = scroll }));
        }

        /// <summary>Lignes de la grille, une par propriété affichée de l'objet sélectionné.</summary>
        public IList Properties
        {
            get { return _properties; }
        }

        public object SelectedObject
        {
            get { return GetValue(SelectedObjectProperty); }
            set { SetValue(SelectedObjectProperty, value); }
        }

        public PropertyItemBase SelectedPropertyItem
        {
            get { return (PropertyItemBase)GetValue(SelectedPropertyItemProperty); }
            set { SetValue(SelectedPropertyItemProperty, value); }
        }

        public event PropertyItemEventHandler PreparePropertyItem
        {
            add { AddHandler(PreparePropertyItemEvent, value); }
            remove { RemoveHandler(PreparePropertyItemEvent, value); }
        }

        public event PropertyItemEventHandler ClearPropertyItem
        {
            add { AddHandler(ClearPropertyItemEvent, value); }
            remove { RemoveHandler(ClearPropertyItemEvent, value); }
        }

        public event PropertyValueChangedEventHandler PropertyValueChanged
        {
            add { AddHandler(PropertyValueChangedEvent, value); }
            remove { RemoveHandler(PropertyValueChangedEvent, value); }
        }

        public event RoutedPropertyChangedEventHandler<object> SelectedObjectChanged
        {
            add { AddHandler(SelectedObjectChangedEvent, value); }
            remove { RemoveHandler(SelectedObjectChangedEvent, value); }
        }

        public event RoutedPropertyChangedEventHandler<PropertyItemBase> SelectedPropertyItemChanged
        {
            add { AddHandler(SelectedPropertyItemChangedEvent, value); }
            remove { RemoveHandler(SelectedPropertyItemChangedEvent, value); }
        }

        internal void OnPropertyValueChanged(PropertyItemBase item, object oldValue, object newValue)
        {
            RaiseEvent(new PropertyValueChangedEventArgs(PropertyValueChangedEvent, item, oldValue, newValue));
        }

        private void Rebuild()
        {
            foreach (var old in _properties.ToList())
                RaiseEvent(new PropertyItemEventArgs(ClearPropertyItemEvent, this, old, old.PropertyDescriptor));
            _properties.Clear();
            SelectedPropertyItem = null;

            var selected = SelectedObject;
            if (selected == null)
                return;
            // Rows keep the order that TypeDescriptor returns, while the Xceed grid groups and
            // sorts them by category by default.
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(selected).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable))
            {
                var item = new PropertyItemBase(this, descriptor, selected) { DataContext = descriptor };
                RaiseEvent(new PropertyItemEventArgs(PreparePropertyItemEvent, this, item, descriptor));
                _properties.Add(item);
            }
        }

        private static void OnSelectedObjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (PropertyGrid)d;
            grid.Rebuild();
            grid.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, SelectedObjectChangedEvent));
        }

        private static void OnSelectedPropertyItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (PropertyGrid)d;
            grid.RaiseEvent(new RoutedPropertyChangedEventArgs<PropertyItemBase>((PropertyItemBase)e.OldValue, (PropertyItemBase)e.NewValue, SelectedPropertyItemChangedEvent));
        }
    }
}
