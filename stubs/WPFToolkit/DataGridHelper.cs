// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: the toolkit's visual tree helper for its grid.
using System.Windows;
using System.Windows.Media;

namespace Microsoft.Windows.Controls
{
    public static class DataGridHelper
    {
        /// <summary>Nearest ancestor of the given type in the visual tree (the element itself included), or null.</summary>
        public static T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            DependencyObject current = element;
            while (current != null)
            {
                var found = current as T;
                if (found != null)
                    return found;
                current = current is Visual || current is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(current) : LogicalTreeHelper.GetParent(current);
            }
            return null;
        }
    }
}
