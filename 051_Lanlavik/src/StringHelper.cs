using System;
using System.Collections.Generic;
using System.Text;

namespace Lanlavik
{
    /// <summary>
    /// Aides sur les chaînes et séparateurs usuels des saisies.
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Chaîne vide.
        /// </summary>
        public static readonly string Empty = String.Empty;

        /// <summary>
        /// Séparateur décimal point.
        /// </summary>
        public const char DecimalSeparatorDot = '.';

        /// <summary>
        /// Séparateur décimal virgule.
        /// </summary>
        public const char DecimalSeparatorComma = ',';

        /// <summary>
        /// Séparateur de date barre oblique.
        /// </summary>
        public const char DateSeparatorForwardSlash = '/';

        /// <summary>
        /// Séparateur d'heure deux-points.
        /// </summary>
        public const char TimeSeparatorColon = ':';

        /// <summary>
        /// Séparateur d'heure point.
        /// </summary>
        public const char TimeSeparatorDot = '.';

        /// <summary>
        /// Indique si la chaîne est null ou vide.
        /// </summary>
        public static bool IsNullOrEmpty(string value)
        {
            return String.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Indique si <paramref name="value"/> contient <paramref name="part"/>, sans tenir compte
        /// de la casse.
        /// </summary>
        public static bool ContainsIgnoreCase(string value, string part)
        {
            if (value == null || part == null) return false;
            return value.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Indique si <paramref name="value"/> contient au moins l'un des caractères
        /// <paramref name="characters"/>.
        /// </summary>
        public static bool ContainsOneAtLeast(this string value, char[] characters)
        {
            if (value == null || characters == null) return false;
            return value.IndexOfAny(characters) >= 0;
        }

        /// <summary>
        /// Compare deux chaînes sans tenir compte de la casse.
        /// </summary>
        public static bool EqualsIgnoreCase(this string first, string second)
        {
            return String.Equals(first, second, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Ajoute un message à la suite des précédents, sur une nouvelle ligne.
        /// </summary>
        public static void AppendMessage(this StringBuilder builder, string message)
        {
            if (builder == null) throw new ArgumentNullException("builder");
            if (String.IsNullOrEmpty(message)) return;

            if (builder.Length > 0)
            {
                builder.AppendLine();
            }
            builder.Append(message);
        }

        /// <summary>
        /// Liste des éléments d'une chaîne séparés par des points-virgules (ou des virgules),
        /// sans les éléments vides.
        /// </summary>
        public static List<string> StringToList(string value)
        {
            List<string> list = new List<string>();
            if (String.IsNullOrEmpty(value)) return list;

            foreach (string part in value.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string item = part.Trim();
                if (item.Length > 0) list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Chaîne réduite à ses chiffres.
        /// </summary>
        public static string KeepOnlyNumericCharacters(string value)
        {
            if (String.IsNullOrEmpty(value)) return String.Empty;

            StringBuilder builder = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (Char.IsDigit(c)) builder.Append(c);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Chaîne sans aucune occurrence de <paramref name="pattern"/>.
        /// </summary>
        public static string RemoveTextPatternOccurences(string value, string pattern)
        {
            if (String.IsNullOrEmpty(value) || String.IsNullOrEmpty(pattern)) return value;
            return value.Replace(pattern, String.Empty);
        }

        /// <summary>
        /// Remplace la dernière occurrence de <paramref name="oldValue"/> par <paramref name="newValue"/>.
        /// </summary>
        public static string ReplaceLast(this string value, string oldValue, string newValue)
        {
            if (String.IsNullOrEmpty(value) || String.IsNullOrEmpty(oldValue)) return value;

            int index = value.LastIndexOf(oldValue, StringComparison.Ordinal);
            if (index < 0) return value;
            return value.Substring(0, index) + newValue + value.Substring(index + oldValue.Length);
        }
    }
}
