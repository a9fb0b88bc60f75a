using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Cadre de regroupement dont l'en-tête peut porter une icône.
    /// </summary>
    public class ExtendedGroupBox : GroupBox
    {
        /// <summary>
        /// DependencyProperty de la propriété <see cref="HeaderIcon"/>.
        /// </summary>
        public static readonly DependencyProperty HeaderIconProperty =
            DependencyProperty.Register("HeaderIcon", typeof(ImageSource), typeof(ExtendedGroupBox), new PropertyMetadata(null));

        /// <summary>
        /// Icône affichée dans l'en-tête.
        /// </summary>
        public ImageSource HeaderIcon
        {
            get { return (ImageSource)GetValue(HeaderIconProperty); }
            set { SetValue(HeaderIconProperty, value); }
        }
    }
}
