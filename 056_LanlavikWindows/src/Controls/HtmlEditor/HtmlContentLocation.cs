namespace Lanlavik.Windows.Controls.HtmlEditor
{
    /// <summary>
    /// Place du curseur dans un contenu HTML (le document, ou un de ses éléments).
    /// </summary>
    public enum HtmlContentLocation
    {
        /// <summary>
        /// Au début du contenu.
        /// </summary>
        AtBegin
    }
}
