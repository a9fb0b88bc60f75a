namespace System
{
    using System.Globalization;

    /// <summary>
    /// Classe utilitaire, méthodes static
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// IsNullOrEmptyOrWhiteSpace
        /// </summary>
        /// <param name="chaine"></param>
        /// <returns></returns>
        public static bool IsNullOrEmptyOrWhiteSpace(this string chaine)
        {
            // Whitespace-only input, such as "  ", also returns true through the trimmed length
            // check below.
            if (string.IsNullOrEmpty(chaine))
            {
                return true;
            }
            return (chaine.Trim().Length == 0);
        }

        /// <summary>
        /// Comparaison string ignorant la casse, les accents, les espaces et les tirets
        /// </summary>
        /// <param name="a">string d'orgine</param>
        /// <param name="b">string à comparer</param>
        /// <returns>true si les strings sont égales, false sinon</returns>
        public static bool AreEqual(string a, string b)
        {
            // Null and empty are treated as the same value, so (null, "") counts as equal.
            if (string.IsNullOrEmpty(a) && string.IsNullOrEmpty(b))
            {
                return true;
            }

            if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b))
            {
                return false;
            }

            // Spaces and hyphens are removed before comparing, and case and diacritics are ignored
            // under the current culture, so "Jean-Marc" and "jean marc" compare equal.
            return CultureInfo.CurrentCulture.CompareInfo.Compare(
                a.Replace(" ", string.Empty).Replace("-", string.Empty),
                b.Replace(" ", string.Empty).Replace("-", string.Empty),
                CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0;
        }


        /// <summary>
        /// Vérifie si la valeur de recherche (searched) est contenue ou non dans la la valeur d'origine
        /// </summary>
        /// <param name="value">Valeur d'origine</param>
        /// <param name="searched">Valeur de recherche</param>
        /// <returns></returns>
        public static bool EstStringContenuDansUnAutre(this string value, string searched)
        {
            bool isValid = true;

            // A blank source or a blank search term always returns false, never true.
            if (string.IsNullOrWhiteSpace(value) || string.IsNullOrWhiteSpace(searched))
            {
                isValid = false;
            }
            else
            {
                // The search is delegated to Lanlavik.StringHelper.ContainsIgnoreCase.
                isValid = Lanlavik.StringHelper.ContainsIgnoreCase(value, searched);
            }

            return isValid;
        }
    }
}
