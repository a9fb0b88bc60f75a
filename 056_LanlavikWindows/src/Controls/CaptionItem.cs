using System.Windows;
using System.Windows.Media;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Élément de légende d'une grille : icône et couleur du texte qu'elle explique.
    /// </summary>
    public class CaptionItem : DependencyObject
    {
        /// <summary>
        /// DependencyProperty de la propriété <see cref="Icon"/>.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(ImageSource), typeof(CaptionItem), new PropertyMetadata(null));

        /// <summary>
        /// DependencyProperty de la propriété <see cref="Foreground"/>.
        /// </summary>
        public static readonly DependencyProperty ForegroundProperty =
            DependencyProperty.Register("Foreground", typeof(Brush), typeof(CaptionItem), new PropertyMetadata(null));

        /// <summary>
        /// DependencyProperty de la propriété <see cref="IsCaptionVisible"/>.
        /// </summary>
        public static readonly DependencyProperty IsCaptionVisibleProperty =
            DependencyProperty.Register("IsCaptionVisible", typeof(bool), typeof(CaptionItem), new PropertyMetadata(true));

        /// <summary>
        /// Icône de l'élément de légende.
        /// </summary>
        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Couleur du texte de l'élément de légende.
        /// </summary>
        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        /// <summary>
        /// Indique si l'élément de légende est affiché.
        /// </summary>
        public bool IsCaptionVisible
        {
            get { return (bool)GetValue(IsCaptionVisibleProperty); }
            set { SetValue(IsCaptionVisibleProperty, value); }
        }
    }
}
