namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails
{
    /// <summary>
    /// Enumération de Type de format du corps des emails
    /// </summary>
    public enum TypeFormatCorpsEmail
    {
        /// <summary>
        /// Texte en clair
        /// </summary>
        TexteBrut = 0,

        /// <summary>
        /// Format HTML
        /// </summary>
        HTML = 1
    }
}
