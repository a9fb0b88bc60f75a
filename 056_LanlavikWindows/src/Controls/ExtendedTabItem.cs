using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Onglet d'un <see cref="ExtendedTabControl"/>.
    /// </summary>
    public class ExtendedTabItem : TabItem
    {
        /// <summary>
        /// DependencyProperty de la propriété <see cref="VisibilityCore"/>.
        /// </summary>
        public static readonly DependencyProperty VisibilityCoreProperty =
            DependencyProperty.Register("VisibilityCore", typeof(Visibility), typeof(ExtendedTabItem), new FrameworkPropertyMetadata(Visibility.Visible, VisibilityCore_Changed));

        /// <summary>
        /// Visibilité de l'en-tête calculée par le panneau d'onglets, indépendamment de la
        /// visibilité demandée par l'écran. L'onglet n'est affiché que si les deux le permettent.
        /// </summary>
        public Visibility VisibilityCore
        {
            get { return (Visibility)GetValue(VisibilityCoreProperty); }
            set { SetValue(VisibilityCoreProperty, value); }
        }

        /// <summary>
        /// Indique que le panneau d'onglets est en train de recalculer la visibilité des en-têtes.
        /// </summary>
        public bool IsUpdating { get; set; }

        static ExtendedTabItem()
        {
            VisibilityProperty.OverrideMetadata(typeof(ExtendedTabItem), new FrameworkPropertyMetadata(Visibility.Visible, null, CoerceVisibility));
        }

        private static void VisibilityCore_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(VisibilityProperty);
        }

        private static object CoerceVisibility(DependencyObject d, object baseValue)
        {
            // La visibilité demandée par l'écran l'emporte quand elle masque l'onglet ; sinon le
            // panneau d'onglets peut le replier.
            var item = (ExtendedTabItem)d;
            if ((Visibility)baseValue != Visibility.Visible)
            {
                return baseValue;
            }
            return item.VisibilityCore;
        }
    }
}
