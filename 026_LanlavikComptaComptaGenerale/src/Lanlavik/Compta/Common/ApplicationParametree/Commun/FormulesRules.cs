using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe représentant les fonctionnalité lié aux formules et à l'edition de formules.
    /// </summary>
    public static class FormulesRules
    {
        /// <summary>
        /// Convertis un sens de tri saisi libre en enumeration de node SensTri.
        /// </summary>
        /// <param name="sensDuTri">
        /// Le sens du tri en chaine.
        /// </param>
        /// <returns>
        /// The <see cref="EnumSensTri?"/>.
        /// </returns>
        public static BusinessResult<EnumSensTri?> ConvertirSensDuTri(string sensDuTri)
        {
            // Matching is case-insensitive against these exact words, so "ASC" is accepted but
            // "ascending" is not.
            var sensTriAscendant = new List<string> { "asc", "ascendant" };
            var sensTriDescendant = new List<string> { "desc", "dsc", "descendant" };

            // A success with a null value means the text was empty or not recognised; callers must
            // check for null and not rely on IsSuccess alone.
            var retourOperation = new BusinessResult<EnumSensTri?> { Value = null };

            if (!string.IsNullOrEmpty(sensDuTri))
            {
                if (sensTriAscendant.Contains(sensDuTri.ToLower(CultureInfo.InvariantCulture)))
                {
                    retourOperation.Value = EnumSensTri.Ascendant;
                }
                else if (sensTriDescendant.Contains(sensDuTri.ToLower(CultureInfo.InvariantCulture)))
                {
                    retourOperation.Value = EnumSensTri.Descendant;
                }
            }

            return retourOperation;
        }

        /// <summary>
        /// Indique si la sélection d'une formule des traitements externes est possible.
        /// </summary>
        /// <param name="formule">La formule.</param>
        /// <returns>Booléen.</returns>
        public static bool VerifierExecutionFormulePossible(string formule)
        {
            // A null or empty formula counts as executable.
            if (!string.IsNullOrEmpty(formule))
            {
                formule = formule.Trim();

                int nbClef =
                    CountString(formule, '<', '>');

                // A formula is rejected if a '<' or '>' appears after its first character, if it
                // has more than one of them, if a bracket is combined with '*', or if nothing is
                // left once '<', '>' and '=' are removed. For example, "<5" passes, while "a<5"
                // and "<>" fail.
                if (formule.IndexOf('<') > 0 || formule.IndexOf('>') > 0 || nbClef > 1 ||
                    (nbClef > 0 && formule.Contains('*')) ||
                    MultiRemove(formule, new[] { "<", ">", "=" }).Trim().Length == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Counts the characters in the string that match any of the given characters; each
        /// occurrence counts once.
        /// </summary>
        private static int CountString(string chaine, params char[] oldChar)
        {
            var cpt = 0;
            foreach (var c in chaine)
            {
                if (Array.Exists(oldChar, val => val == c))
                {
                    cpt++;
                }
            }

            return cpt;
        }

        private static string MultiRemove(string chaine, params string[] oldString)
        {
            return MultiReplace(chaine, string.Empty, oldString);
        }

        /// <summary>
        /// Replacements are applied in the order given, so an earlier replacement can create or
        /// remove matches for later ones.
        /// </summary>
        private static string MultiReplace(string chaine, string newString, params string[] oldString)
        {
            foreach (var o in oldString)
            {
                chaine = chaine.Replace(o, newString);
            }

            return chaine;
        }
    }
}
