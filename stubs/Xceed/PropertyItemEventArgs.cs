// Stand-in for the Xceed Extended WPF Toolkit (Xceed.Wpf.Toolkit.PropertyGrid), a third-party control
// library that no package registry serves: the arguments of the grid's PreparePropertyItem and
// ClearPropertyItem events.
using System.Windows;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public delegate void PropertyItemEventHandler(object sender, PropertyItemEventArgs e);

    public class PropertyItemEventArgs : RoutedEventArgs
    {
        public PropertyItemEventArgs(RoutedEvent routedEvent, object source, PropertyItemBase propertyItem, object item)
            : base(routedEvent, source)
        {
            PropertyItem = propertyItem;
            Item = item;
        }

        public PropertyItemBase PropertyItem { get; private set; }

        /// <summary>Élément que la ligne représente : le descripteur de la propriété affichée.</summary>
        public object Item { get; private set; }
    }
}
