using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Bloc de contenu d'un écran (zone principale d'un <see cref="DisplayDataControl"/>) : il présente son contenu,
    /// les onglets et grilles de l'écran.
    /// </summary>
    public class BrickContentControl : ContentControl
    {
        /// <summary>
        /// Le bloc ne prend pas le focus : c'est son contenu qui le prend.
        /// </summary>
        public BrickContentControl()
        {
            Focusable = false;
            IsTabStop = false;
        }
    }
}
