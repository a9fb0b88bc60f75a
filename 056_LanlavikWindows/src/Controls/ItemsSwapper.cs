using System.Windows;
using Lanlavik.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Zone de travail à deux volets d'onglets : les écrans ouverts sont répartis entre le volet
    /// principal et le volet secondaire selon le mode d'affichage.
    /// </summary>
    public class ItemsSwapper : DoubleSelector
    {
        /// <summary>
        /// DependencyProperty de la propriété <see cref="Mode"/>.
        /// </summary>
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof(SwapperMode), typeof(ItemsSwapper), new FrameworkPropertyMetadata(SwapperMode.SinglePanel, Mode_Changed));

        /// <summary>
        /// DependencyProperty de la propriété <see cref="NextModeIcon"/>.
        /// </summary>
        public static readonly DependencyProperty NextModeIconProperty =
            DependencyProperty.Register("NextModeIcon", typeof(object), typeof(ItemsSwapper), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// DependencyProperty de la propriété <see cref="NextModeIconHover"/>.
        /// </summary>
        public static readonly DependencyProperty NextModeIconHoverProperty =
            DependencyProperty.Register("NextModeIconHover", typeof(object), typeof(ItemsSwapper), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Mode d'affichage des volets.
        /// </summary>
        public SwapperMode Mode
        {
            get { return (SwapperMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        /// <summary>
        /// Icône du bouton qui passe au mode suivant.
        /// </summary>
        public object NextModeIcon
        {
            get { return GetValue(NextModeIconProperty); }
            set { SetValue(NextModeIconProperty, value); }
        }

        /// <summary>
        /// Icône du bouton qui passe au mode suivant, au survol.
        /// </summary>
        public object NextModeIconHover
        {
            get { return GetValue(NextModeIconHoverProperty); }
            set { SetValue(NextModeIconHoverProperty, value); }
        }

        /// <summary>
        /// Se produit quand le mode d'affichage change.
        /// </summary>
        public event ValueChangedEventHandler ModeChanged;

        /// <summary>
        /// Le volet principal est un contrôle à onglets.
        /// </summary>
        protected override void InitializePrimary()
        {
            Primary = new ExtendedTabControl();
        }

        /// <summary>
        /// Le volet secondaire est un contrôle à onglets.
        /// </summary>
        protected override void InitializeSecondary()
        {
            Secondary = new ExtendedTabControl();
        }

        /// <summary>
        /// Les écrans s'ouvrent par défaut dans le volet principal.
        /// </summary>
        protected override void InitializeDefaultSelector()
        {
            DefaultSelector = Primary;
        }

        /// <summary>
        /// Les tailles des volets sont lues par la disposition du contrôle : un changement de
        /// taille relance la mesure.
        /// </summary>
        protected override void OnSizeChanged()
        {
            InvalidateMeasure();
        }

        private static void Mode_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var swapper = (ItemsSwapper)d;
            ValueChangedEventHandler handler = swapper.ModeChanged;
            if (handler != null)
            {
                handler(swapper, new ValueChangedEventArgs(e.OldValue, e.NewValue));
            }
        }
    }
}
