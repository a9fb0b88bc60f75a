namespace System.Text
{
    using System.Globalization;

    /// <summary>
    /// Classe pour contenir toutes les méthodes d'extension de StringBuilder
    /// </summary>
    public static class StringBuilderExtensions
    {
        /// <summary>
        /// Vérifie si la StringBuilder est vide
        /// </summary>
        /// <param name="sb">StringBuilder concerné</param>
        /// <returns>la valeur du test</returns>
        public static bool IsEmpty(this StringBuilder sb)
        {
            if (sb == null)
            {
                throw new ArgumentNullException("sb");
            }

            // Only the length is checked, so a builder that holds only whitespace is not empty.
            return sb.Length <= 0;
        }

        /// <summary>
        /// Ajoute une chaîne formatée suivie d'un retour chariot au StringBuilder.
        /// </summary>
        /// <param name="sb">StringBuilder sur laquelle est effectué l'ajout.</param>
        /// <param name="format">Chaîne de formatage.</param>
        /// <param name="args">Arguments pour complêter la chaîne de formatage.</param>
        public static void AppendFormatLine(this StringBuilder sb, string format, params object[] args)
        {
            if (sb == null)
            {
                throw new ArgumentNullException("sb");
            }

            // The invariant culture is used so that numbers and dates are formatted the same way
            // on every machine.
            sb.AppendFormat(CultureInfo.InvariantCulture, format, args);
            // AppendLine adds Environment.NewLine, so the line ending depends on the platform.
            sb.AppendLine();
        }
    }
}
