using System.Linq;
using System.Windows.Media;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Regroupe des méthodes liées aux polices de caractère.
    /// </summary>
    public static class FontHelper
    {
        /// <summary>
        /// Police de caractère utilisée dans les version multi-thèmes (C3R, ii7).
        /// Migration : Cette police et sa taille doit passer par les thèmes à terme.
        /// </summary>
        private static readonly FontFamily _multipleThemeFontFamily = new FontFamily("Tahoma");

        /// <summary>
        /// Police de caractère utilisée dans les version mono thème (Evolan).
        /// Depuis M1.1 migration AXON 1.8
        /// </summary>
        private static readonly FontFamily _uniqueThemeFontFamily = new FontFamily("Roboto,Tahoma");

        /// <summary>
        /// Retourne ou fixe la police de caractères d'application, en fonction du thème en cours.
        /// </summary>
        public static FontFamily ApplicationFont
        {
            // The family is chosen on every read from the current theme mode, so a change of mode
            // takes effect on the next read without a restart.
            get
            {
                if (ThemeHelper.ThemeMode == ThemeMode.Multiple)
                    return _multipleThemeFontFamily;
                else
                    return _uniqueThemeFontFamily;
            }
        }

        private static int _fontSize;
        /// <summary>
        /// Retourne ou fixe la taille de la police de caractères d'application
        /// </summary>
        public static int FontSize
        {
            get
            {
                // A value of zero or less means the size has not been loaded yet; the resource is
                // read once and then cached.
                if (_fontSize<=0)
                    if (!int.TryParse(FrameworkResources.Instance.GetString("Parameters.FontSizeString"), out _fontSize))
                        _fontSize = 11;
                return _fontSize;
            }
        }

        /// <summary>
        /// Détermine si la police de caractère spécifiée est installée sur l'ordinateur.
        /// </summary>
        /// <param name="fontName">Nom de la police de caractère à rechercher.</param>
        /// <returns><see langword="true"/> si la police de caractère est disponible, <see langword="false"/> sinon.</returns>
        public static bool IsFontInstalled(string fontName)
        {
            if (string.IsNullOrWhiteSpace(fontName))
                return false;
            else
            {
                // The names are compared in invariant upper case, so "tahoma" matches "Tahoma"
                // whatever the user's culture.
                string upfontName = fontName.ToUpperInvariant();
                FontFamily fontFamily = new FontFamily(fontName);
                // For a font that is not installed, WPF still reports the requested name, so the
                // check matches only when the first family name equals the input exactly.
                return GetFontName(fontFamily).ToUpperInvariant().Equals(upfontName);
            }
        }
        /// <summary>
        /// Gets the name of the font, or <see cref="string.Empty"/> if not installed
        /// </summary>
        private static string GetFontName(FontFamily fontFamily)
        {
            if (fontFamily is null || fontFamily.FamilyNames is null || fontFamily.FamilyNames.Values is null)
                return "";
            // Only the first localized family name is used; an empty name collection gives "".
            return fontFamily.FamilyNames.Values.FirstOrDefault() ?? "";
        }

        /// <summary>
        /// Gets the source family name from a fontFamily getted from a string with fallback font family names <para>like font-family="Qualion,Tahoma", exemple return Tahoma</para>
        /// </summary>
        /// <param name="fontFamily">The FontFamily object with selected font family names</param>
        /// <returns>Returns the font installed, or source font</returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="fontFamily"/> is null.</exception>
        public static FontFamily GetActuallyAppliedFontFamily(FontFamily fontFamily)
        {
            Requires.NotNull(fontFamily, nameof(fontFamily));
            if (!string.IsNullOrEmpty(fontFamily.Source))
            {
                // Each name is used as written between commas, so "Roboto, Tahoma" yields "
                // Tahoma" with a leading space.
                var fontFamilyNames = fontFamily.Source.Split(',');
                // A single name is returned unchanged, even if it is not installed.
                if (fontFamilyNames.Length > 1)
                {
                    // Names are tried from left to right; "Roboto,Tahoma" returns Roboto when it
                    // is installed, and Tahoma otherwise.
                    for (int i = 0; i < fontFamilyNames.Length; i++)
                    {
                        if (IsFontInstalled(fontFamilyNames[i]))
                            return new FontFamily(fontFamilyNames[i]);
                    }
                }
            }
            // When no listed name matches, the original multi-name family is returned.
            return fontFamily;
        }

        /// <summary>
        /// Gets the nom of the font current application<see cref="ApplicationFont"/>
        /// </summary>
        /// <value>
        /// The nom of the font, or <see cref="string.Empty"/> if not installed
        /// </value>
        public static string ApplicationFontName => GetFontName(ApplicationFont);
    }
}
