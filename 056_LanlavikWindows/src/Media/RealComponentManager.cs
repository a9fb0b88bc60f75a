using System.Windows;

namespace Lanlavik.Windows.Media
{
    /// <summary>
    /// Associe à un élément interne d'un contrôle (qui n'est pas une partie de son modèle) le contrôle
    /// qui le porte, afin que <see cref="ExtendedVisualTreeHelper.GetRealComponent"/> remonte jusqu'à lui.
    /// </summary>
    public static class RealComponentManager
    {
        /// <summary>
        /// Composant réel enregistré pour un élément.
        /// </summary>
        public static readonly DependencyProperty RealComponentProperty =
            DependencyProperty.RegisterAttached("RealComponent", typeof(FrameworkElement), typeof(RealComponentManager), new PropertyMetadata(null));

        /// <summary>
        /// Retourne le composant réel enregistré pour <paramref name="element"/>, ou null.
        /// </summary>
        public static FrameworkElement GetRealComponent(DependencyObject element)
        {
            return element != null ? (FrameworkElement)element.GetValue(RealComponentProperty) : null;
        }

        /// <summary>
        /// Enregistre <paramref name="realComponent"/> comme composant réel de <paramref name="element"/>.
        /// </summary>
        public static void SetRealComponent(DependencyObject element, FrameworkElement realComponent)
        {
            element.SetValue(RealComponentProperty, realComponent);
        }
    }
}
