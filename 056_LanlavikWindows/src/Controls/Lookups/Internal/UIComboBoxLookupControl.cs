using System.Windows;

namespace Lanlavik.Windows.Controls.Lookups.Internal
{
    /// <summary>
    /// Présentation de la liste déroulante d'un lookup, avec un pied de liste facultatif.
    /// </summary>
    public class UIComboBoxLookupControl : UILookupControl
    {
        /// <summary>Identifie la propriété FooterPart (pied de la liste).</summary>
        public static readonly DependencyProperty FooterPartProperty =
            DependencyProperty.Register("FooterPart", typeof(UIElement), typeof(UIComboBoxLookupControl), new UIPropertyMetadata(null));

        static UIComboBoxLookupControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(UIComboBoxLookupControl), new FrameworkPropertyMetadata(typeof(UIComboBoxLookupControl)));
        }

        /// <summary>
        /// Pied de la liste (issu du modèle FooterPart de la description de liste déroulante).
        /// </summary>
        public UIElement FooterPart
        {
            get { return (UIElement)GetValue(FooterPartProperty); }
            set { SetValue(FooterPartProperty, value); }
        }
    }
}
