namespace Lanlavik.Windows.Controls.HtmlEditor
{
    /// <summary>
    /// Contenu donné en texte, en HTML, ou sous les deux formes.
    /// </summary>
    public class TextOrHtmlContentElement
    {
        /// <summary>
        /// Contenu en texte.
        /// </summary>
        public string ContentText { get; set; }

        /// <summary>
        /// Contenu en HTML.
        /// </summary>
        public string ContentHtml { get; set; }
    }
}
