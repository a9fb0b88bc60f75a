namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX.Parseur
{
    using System;

    /// <summary>
    /// Erreur levée quand le contenu d'un fichier OFX ne peut pas être lu.
    /// </summary>
    [Serializable]
    public class OfxParseException : Exception
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="message">Message de l'erreur.</param>
        public OfxParseException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="message">Message de l'erreur.</param>
        /// <param name="innerException">Erreur d'origine.</param>
        public OfxParseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
