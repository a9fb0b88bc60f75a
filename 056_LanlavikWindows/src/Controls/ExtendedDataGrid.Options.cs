using System.Windows;

namespace Lanlavik.Windows.Controls
{
    public partial class ExtendedDataGrid
    {
        /// <summary>
        /// Identifie la propriété UIControlStyleName.
        /// </summary>
        public static readonly DependencyProperty UIControlStyleNameProperty =
            DependencyProperty.Register("UIControlStyleName", typeof(string), typeof(ExtendedDataGrid), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété AllowCopyFromClipboard.
        /// </summary>
        public static readonly DependencyProperty AllowCopyFromClipboardProperty =
            DependencyProperty.Register("AllowCopyFromClipboard", typeof(bool), typeof(ExtendedDataGrid), new PropertyMetadata(false));

        /// <summary>
        /// Nom de la présentation de la grille dans l'écran : clé sous laquelle sa mise en forme est gardée.
        /// </summary>
        public string UIControlStyleName
        {
            get { return (string)GetValue(UIControlStyleNameProperty); }
            set { SetValue(UIControlStyleNameProperty, value); }
        }

        /// <summary>
        /// Indique si le contenu de la grille peut être copié dans le presse-papiers.
        /// </summary>
        public bool AllowCopyFromClipboard
        {
            get { return (bool)GetValue(AllowCopyFromClipboardProperty); }
            set { SetValue(AllowCopyFromClipboardProperty, value); }
        }

        /// <summary>
        /// Les lignes de la grille sont des <see cref="ExtendedDataGridRow"/>, cible des styles de lignes des écrans.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ExtendedDataGridRow();
        }
    }
}
