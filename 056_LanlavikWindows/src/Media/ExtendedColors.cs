namespace Lanlavik.Windows.Media
{
    using System.Windows.Media;

    /// <summary>
    /// Pinceaux de police partagés par les écrans (montants, états de dossiers).
    /// </summary>
    public static class ExtendedColors
    {
        private static readonly SolidColorBrush _black = new SolidColorBrush(Colors.Black);

        private static readonly SolidColorBrush _fontRed = new SolidColorBrush(Colors.Red);

        private static readonly SolidColorBrush _fontBlue = new SolidColorBrush(Colors.Blue);

        /// <summary>
        /// Police noire.
        /// </summary>
        public static SolidColorBrush Black
        {
            get { return _black; }
        }

        /// <summary>
        /// Police rouge.
        /// </summary>
        public static SolidColorBrush FontRed
        {
            get { return _fontRed; }
        }

        /// <summary>
        /// Police bleue.
        /// </summary>
        public static SolidColorBrush FontBlue
        {
            get { return _fontBlue; }
        }
    }
}
