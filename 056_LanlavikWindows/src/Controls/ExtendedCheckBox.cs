using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Case à cocher des écrans de la suite ; <see cref="ResourceId"/> nomme la ressource de son libellé.
    /// </summary>
    public class ExtendedCheckBox : CheckBox
    {
        /// <summary>
        /// Identifie la propriété ResourceId.
        /// </summary>
        public static readonly DependencyProperty ResourceIdProperty =
            DependencyProperty.Register("ResourceId", typeof(string), typeof(ExtendedCheckBox), new FrameworkPropertyMetadata(null, OnResourceIdChanged));

        /// <summary>
        /// Obtient ou définit l'identifiant de la ressource du libellé de la case.
        /// </summary>
        public string ResourceId
        {
            get { return (string)GetValue(ResourceIdProperty); }
            set { SetValue(ResourceIdProperty, value); }
        }

        private static void OnResourceIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var caseACocher = (ExtendedCheckBox)d;
            string resourceId = e.NewValue as string;
            // Un libellé posé par l'écran est gardé.
            if (!string.IsNullOrEmpty(resourceId) && caseACocher.ReadLocalValue(ContentProperty) == DependencyProperty.UnsetValue)
            {
                ResourceStringOperations.SetResourceString(caseACocher, ContentProperty, resourceId);
            }
        }
    }
}
