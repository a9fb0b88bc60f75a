using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Ligne de grille qui peut être masquée sans perdre sa hauteur : une ligne non visible prend
    /// une hauteur nulle, et retrouve sa hauteur quand elle redevient visible.
    /// </summary>
    public class ExtendedRowDefinition : RowDefinition
    {
        /// <summary>
        /// DependencyProperty de la propriété <see cref="Visible"/>.
        /// </summary>
        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register("Visible", typeof(bool), typeof(ExtendedRowDefinition), new FrameworkPropertyMetadata(true, Visible_Changed));

        /// <summary>
        /// DependencyProperty de la propriété <see cref="Expanded"/>.
        /// </summary>
        public static readonly DependencyProperty ExpandedProperty =
            DependencyProperty.Register("Expanded", typeof(bool), typeof(ExtendedRowDefinition), new FrameworkPropertyMetadata(true));

        static ExtendedRowDefinition()
        {
            HeightProperty.OverrideMetadata(typeof(ExtendedRowDefinition), new FrameworkPropertyMetadata(new GridLength(1, GridUnitType.Star), null, CoerceHeight));
        }

        /// <summary>
        /// Indique si la ligne est affichée.
        /// </summary>
        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        /// <summary>
        /// Indique si le contenu de la ligne est déplié.
        /// </summary>
        public bool Expanded
        {
            get { return (bool)GetValue(ExpandedProperty); }
            set { SetValue(ExpandedProperty, value); }
        }

        private static void Visible_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(HeightProperty);
        }

        private static object CoerceHeight(DependencyObject d, object baseValue)
        {
            return ((ExtendedRowDefinition)d).Visible ? baseValue : new GridLength(0);
        }
    }
}
