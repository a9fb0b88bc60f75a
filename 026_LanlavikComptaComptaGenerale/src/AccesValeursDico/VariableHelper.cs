using System.Text.RegularExpressions;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Variables d'un texte (commentaire, aide) : une variable y est écrite entre deux dièses, « #NOM# »,
    /// comme la saisie de texte enrichi l'insère.
    /// </summary>
    public static class VariableHelper
    {
        /// <summary>
        /// Délimiteur d'une variable dans le texte.
        /// </summary>
        private const string Delimiteur = "#";

        /// <summary>
        /// Une variable : un nom sans espace ni dièse entre deux dièses.
        /// </summary>
        private static readonly Regex _variable = new Regex(Delimiteur + "[^" + Delimiteur + @"\s]+" + Delimiteur, RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);

        /// <summary>
        /// Donne le nom d'une variable écrite dans le texte (« #NOM# » donne « NOM »).
        /// </summary>
        /// <param name="variable">La variable telle qu'écrite dans le texte.</param>
        /// <returns>Le nom de la variable, sans ses délimiteurs.</returns>
        public static string ExtraireNomVariable(string variable)
        {
            if (string.IsNullOrEmpty(variable))
            {
                return string.Empty;
            }

            return variable.Trim().Trim(Delimiteur[0]);
        }

        /// <summary>
        /// Remplace chaque variable du texte par ce que donne l'évaluateur.
        /// </summary>
        /// <param name="texte">Le texte (brut ou rtf).</param>
        /// <param name="evaluateur">Donne la valeur à écrire à la place de la variable trouvée.</param>
        /// <returns>Le texte où les variables sont remplacées.</returns>
        public static string RemplacerVariables(string texte, MatchEvaluator evaluateur)
        {
            if (string.IsNullOrEmpty(texte))
            {
                return texte;
            }

            return _variable.Replace(texte, evaluateur);
        }
    }
}
