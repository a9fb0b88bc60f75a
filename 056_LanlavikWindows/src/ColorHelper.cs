using System.Drawing;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Conversions de couleurs.
    /// </summary>
    public static class ColorHelper
    {
        /// <summary>
        /// Masque d'une couleur système du monde natif : l'octet de poids fort vaut 0xFF et l'octet de
        /// poids faible donne l'index de la couleur système.
        /// </summary>
        private const int MasqueCouleurSysteme = unchecked((int)0xFF000000);

        /// <summary>
        /// Couleurs système du monde natif, par index.
        /// </summary>
        private static readonly KnownColor?[] CouleursSysteme =
        {
            KnownColor.ScrollBar, KnownColor.Desktop, KnownColor.ActiveCaption, KnownColor.InactiveCaption,
            KnownColor.Menu, KnownColor.Window, KnownColor.WindowFrame, KnownColor.MenuText,
            KnownColor.WindowText, KnownColor.ActiveCaptionText, KnownColor.ActiveBorder, KnownColor.InactiveBorder,
            KnownColor.AppWorkspace, KnownColor.Highlight, KnownColor.HighlightText, KnownColor.Control,
            KnownColor.ControlDark, KnownColor.GrayText, KnownColor.ControlText, KnownColor.InactiveCaptionText,
            KnownColor.ControlLightLight, KnownColor.ControlDarkDark, KnownColor.ControlLight, KnownColor.InfoText,
            KnownColor.Info, null, KnownColor.HotTrack, KnownColor.GradientActiveCaption,
            KnownColor.GradientInactiveCaption, KnownColor.MenuHighlight, KnownColor.MenuBar
        };

        /// <summary>
        /// Couleur d'un entier couleur du monde natif : 0x00BBGGRR, ou une couleur système
        /// (0xFF0000nn, nn étant l'index de la couleur système). Une valeur hors de ces formes
        /// (aucune couleur, couleur par défaut) donne <see cref="Color.Empty"/>.
        /// </summary>
        public static Color GetColorFromNativeWorld(int couleurNative)
        {
            if ((couleurNative & MasqueCouleurSysteme) == MasqueCouleurSysteme)
            {
                int index = couleurNative & 0xFF;
                return index < CouleursSysteme.Length && CouleursSysteme[index].HasValue
                    ? Color.FromKnownColor(CouleursSysteme[index].Value)
                    : Color.Empty;
            }

            if ((couleurNative & MasqueCouleurSysteme) != 0)
            {
                return Color.Empty;
            }

            return Color.FromArgb(couleurNative & 0xFF, (couleurNative >> 8) & 0xFF, (couleurNative >> 16) & 0xFF);
        }
    }
}
