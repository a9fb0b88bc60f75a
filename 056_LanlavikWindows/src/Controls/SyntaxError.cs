using System.Globalization;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Représente une erreur de syntaxe prenant en compte la ligne, la colonne, la longueur et le message associé à l'erreur.</summary>
    public class SyntaxError
    {
        /// <summary>
        /// Ligne de l'erreur de syntaxe
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// Colonne de l'erreur de syntaxe
        /// </summary>
        public int Column { get; set; }

        /// <summary>
        /// Longueur (nombre de caractère) du texte en erreur
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// Message d'erreur
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Retourne une chaîne résultant de la concaténation de la ligne, la colonne et du message d'erreur de syntaxe.
        /// </summary>
        /// <returns>Une chaîne résultant de la concaténation de la ligne, la colonne et du message d'erreur de syntaxe.</returns>
        public override string ToString()
        {
            // Invariant culture keeps the numbers free of locale formatting; the labels are fixed
            // French text.
            return string.Format(CultureInfo.InvariantCulture, "Ligne {0}, Colonne {1} : \"{2}\"", Line, Column, Message);
        }
    }
}
