using System.Windows;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Bouton à bascule des écrans de la suite ; <see cref="ResourceId"/> nomme la ressource de son info-bulle.
    /// </summary>
    public class ExtendedToggleButton : ToggleButton
    {
        /// <summary>
        /// Identifie la propriété ResourceId.
        /// </summary>
        public static readonly DependencyProperty ResourceIdProperty =
            DependencyProperty.Register("ResourceId", typeof(string), typeof(ExtendedToggleButton), new FrameworkPropertyMetadata(null, OnResourceIdChanged));

        /// <summary>
        /// Obtient ou définit l'identifiant de la ressource du texte d'info-bulle du bouton.
        /// </summary>
        public string ResourceId
        {
            get { return (string)GetValue(ResourceIdProperty); }
            set { SetValue(ResourceIdProperty, value); }
        }

        private static void OnResourceIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bouton = (ExtendedToggleButton)d;
            string resourceId = e.NewValue as string;
            // Une info-bulle posée par l'écran est gardée.
            if (!string.IsNullOrEmpty(resourceId) && bouton.ReadLocalValue(ToolTipProperty) == DependencyProperty.UnsetValue)
            {
                ResourceStringOperations.SetResourceString(bouton, ToolTipProperty, resourceId);
            }
        }
    }
}
