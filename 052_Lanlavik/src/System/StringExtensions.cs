namespace System
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Méthodes d'extension sur le type STRING
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Méthode d'extension générique sur les chaines
        /// renvoit une liste typé à partir d'une chaine avec un séparateur
        /// </summary>
        /// <typeparam name="T">Type de la chaine retournée</typeparam>
        /// <param name="s">chaine à découper</param>
        /// <param name="separator">séparateur de découpe</param>
        /// <returns>IEnumerable of T</returns>
        public static IEnumerable<T> Split<T>(this string s, char separator)
        {
            // Cast<T> only succeeds when T is string or a base type of it. Any other T throws
            // InvalidCastException when the sequence is enumerated, not when it is built.
            return string.IsNullOrEmpty(s) ? Enumerable.Empty<T>() : s.Split(new[] { separator }).Cast<T>();
        }

        /// <summary>
        /// Compare deux chaines
        /// </summary>
        /// <param name="strA">string A</param>
        /// <param name="strB">string B</param>
        /// <param name="comparisonType">Option de comparaison</param>
        /// <returns>Valeurs positive, négative ou nulle</returns>
        public static int CompareTo(this string strA, string strB, StringComparison comparisonType)
        {
            // Only strA is checked. A null strB is handed to string.Compare, which orders null
            // before any string.
            if (strA == null)
            {
                throw new ArgumentNullException("strA");
            }

            return string.Compare(strA, strB, comparisonType);
        }

        /// <summary>
        /// Ajoute un délimiteur au string
        /// </summary>
        /// <param name="s">string</param>
        /// <param name="delimiteur">délimiteur</param>
        /// <returns>string avec délimiteur</returns>
        public static string AddDelimiteur(this string s, string delimiteur)
        {
            // Null or empty input is returned as it is, without delimiters.
            return string.IsNullOrEmpty(s) ? s :
            delimiteur + s + delimiteur;
        }

        /// <summary>
        /// Tronque une chaine
        /// </summary>
        /// <param name="s">chaine à tronquer</param>
        /// <param name="longueur">longueur de la chaine renvoyée</param>
        /// <returns>chaine tronquée</returns>
        public static string Tronquer(this string s, int longueur)
        {
            // A negative longueur makes Substring throw when the string is non-empty.
            return !string.IsNullOrEmpty(s) && s.Length > longueur ?
                s.Substring(0, longueur) : s;
        }

        /// <summary>
        /// Tronque une chaine de la fin de la chaine vers le début
        /// </summary>
        /// <param name="s">chaine à tronquer</param>
        /// <param name="longueurMax">longueur d'arrêt de la troncature</param>
        /// <returns>chaine tronquée</returns>
        public static string TronquerDebutChaine(this string s, int longueurMax)
        {
            if (!string.IsNullOrEmpty(s) && s.Length > longueurMax)
            {
                // Characters are removed from the start so that the last longueurMax remain.
                // Example: "ABCDEF" with 4 gives "CDEF".
                s = s.Remove(0, s.Length - longueurMax);
            }

            return s;
        }

        /// <summary>
        /// Trim et tronquer la chaine
        /// </summary>
        /// <param name="s">chaine à tronquer</param>
        /// <param name="longueur">longueur de la chaine renvoyée</param>
        /// <returns>chaine tronquée</returns>
        public static string TrimEtTronque(this string s, int longueur)
        {
            if (!string.IsNullOrEmpty(s))
            {
                // Trimming happens before truncating, so leading spaces do not use up the length.
                s = s.Trim();
                s = Tronquer(s, longueur);
            }

            return s;
        }

        /// <summary>
        /// Trim et tronquer la chaine de la fin de la chaine vers le début
        /// </summary>
        /// <param name="s">chaine à compresser</param>
        /// <param name="longueur">longueur de la chaine renvoyée</param>
        /// <returns>chaine tronquée</returns>
        public static string TrimEtTronquerDebutChaine(this string s, int longueur)
        {
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Trim();
                s = TronquerDebutChaine(s, longueur);
            }

            return s;
        }

        /// <summary>
        /// Couper en deux la chaine sur le dernier séparateur trouvé
        /// </summary>
        /// <param name="s">string à couper</param>
        /// <param name="separateur">séparateur</param>
        /// <param name="partieGauche">Chaine de sortie, partie gauche</param>
        /// <param name="partieDroite">Chaine de sortie, partie droite</param>
        /// <returns>vrai ou faux</returns>
        public static bool CouperEnDeux(this string s, char separateur, ref string partieGauche, ref string partieDroite)
        {
            // A null s throws NullReferenceException. When no separator is found, both ref
            // arguments are left unchanged.
            int index = s.LastIndexOf(separateur);

            if (index == -1)
            {
                return false;
            }

            // The separator itself is dropped. Example: "a.b.c" with '.' gives "a.b" and "c".
            partieGauche = s.Remove(index, s.Length - index);
            partieDroite = s.Remove(0, index + 1);

            return true;
        }

        /// <summary>
        /// Méthode d'extension générique sur les chaines
        /// Vérifie si la string contient une autre string avec une comparaison
        /// </summary>
        /// <param name="source">string d'origine</param>
        /// <param name="toCheck">string à comparer</param>
        /// <param name="comp">"Type de comparaison"</param>
        /// <returns>Booléen</returns>
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            // A null source makes the comparison null >= 0, which is false, so the method returns
            // false instead of throwing.
            return source?.IndexOf(toCheck, comp) >= 0;
        }

        /// <summary>
        /// Formate la chaine avec les arguments donnés, selon la culture invariante
        /// </summary>
        /// <param name="format">chaine de format</param>
        /// <param name="args">arguments</param>
        /// <returns>chaine formatée</returns>
        public static string FormatForInvariantCulture(this string format, params object[] args)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
        }
    }
}
