namespace System
{
    using System.Globalization;

    /// <summary>
    /// Fonctions helper pour les décimaux
    /// </summary>
    public static class DecimalHelper
    {
        /// <summary>
        /// Test de la valeur null
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>Booléen</returns>
        public static bool Equals(decimal? a, decimal? b)
        {
            if (a.HasValue)
            {
                // Two nulls are equal, and a null is never equal to a value.
                return b.HasValue && decimal.Equals(a.Value, b.Value);
            }

            return !b.HasValue;
        }

        /// <summary>
        /// Multiplie deux nombres
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a * b</returns>
        public static decimal Multiply(decimal a, decimal b)
        {
            return a * b;
        }

        /// <summary>
        /// Multiplie deux nombres
        /// Si b est null, retourne null
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a * b</returns>
        public static decimal? Multiply(decimal a, decimal? b)
        {
            if (b.HasValue)
            {
                return a * b.Value;
            }

            return null;
        }

        /// <summary>
        /// Multiplie deux nombres
        /// Si a est null, retourne null
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a * b</returns>
        public static decimal? Multiply(decimal? a, decimal b)
        {
            if (a.HasValue)
            {
                return a.Value * b;
            }

            return null;
        }

        /// <summary>
        /// Multiplie deux nombres
        /// Si a ou b est null, retourne null
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a * b</returns>
        public static decimal? Multiply(decimal? a, decimal? b)
        {
            // Whenever either side is null, the result is null. For example, (2, null) gives null,
            // while Add treats a null as zero.
            if (a.HasValue)
            {
                return Multiply(a.Value, b);
            }

            if (b.HasValue)
            {
                return Multiply(a, b.Value);
            }

            return null;
        }

        /// <summary>
        /// Additionne deux nombres
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a + b</returns>
        public static decimal Add(decimal a, decimal b)
        {
            return a + b;
        }

        /// <summary>
        /// Additionne deux nombres
        /// Si b est null, retourne a
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a + b</returns>
        public static decimal Add(decimal a, decimal? b)
        {
            if (b.HasValue)
            {
                return a + b.Value;
            }

            return a;
        }

        /// <summary>
        /// Additionne deux nombres
        /// Si a est null, retourne b
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a + b</returns>
        public static decimal Add(decimal? a, decimal b)
        {
            if (a.HasValue)
            {
                return a.Value + b;
            }

            return b;
        }

        /// <summary>
        /// Additionne deux nombres
        /// Si a et b sont null, retourne null
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a + b</returns>
        public static decimal? Add(this decimal? a, decimal? b)
        {
            // A null operand counts as zero: (null, 5) gives 5. The result is null only when both
            // are null.
            if (a.HasValue)
            {
                return Add(a.Value, b);
            }

            if (b.HasValue)
            {
                return Add(a, b.Value);
            }

            return null;
        }

        /// <summary>
        /// Additionne deux nombres
        /// Si a et b sont null, retourne defaultValue
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <param name="defaultValue">Valeur par defaut</param>
        /// <returns>a + b</returns>
        public static decimal Add(decimal? a, decimal? b, decimal defaultValue)
        {
            // Same as the nullable Add, except that defaultValue replaces the null result.
            if (a.HasValue)
            {
                return Add(a.Value, b);
            }

            if (b.HasValue)
            {
                return Add(a, b.Value);
            }

            return defaultValue;
        }

        /// <summary>
        /// Soustrait deux nombres
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a - b</returns>
        public static decimal Subtract(decimal a, decimal b)
        {
            return a - b;
        }

        /// <summary>
        /// Soustrait deux nombres
        /// Si b est null, retourne a
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a - b</returns>
        public static decimal Subtract(decimal a, decimal? b)
        {
            return b.HasValue ? Subtract(a, b.Value) : a;
        }

        /// <summary>
        /// Soustrait deux nombres
        /// Si a est null, retourne - b
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a - b</returns>
        public static decimal Subtract(decimal? a, decimal b)
        {
            // A null minuend counts as zero, so (null, 5) gives -5.
            return a.HasValue ? Subtract(a.Value, b) : (-b);
        }

        /// <summary>
        /// Soustrait deux nombres
        /// Si a est null, retourne -b
        /// Si a est a null et b nul, retourne null
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <returns>a - b</returns>
        public static decimal? Subtract(this decimal? a, decimal? b)
        {
            // Example: (7, null) gives 7, (null, 7) gives -7 and (null, null) gives null.
            if (a.HasValue)
            {
                return Subtract(a.Value, b);
            }

            if (b.HasValue)
            {
                return Subtract(a, b.Value);
            }

            return null;
        }

        /// <summary>
        /// Soustrait deux nombres
        /// Si a est null, retourne -b
        /// Si a est a null et b nul, retourne defaultValue
        /// </summary>
        /// <param name="a">decimal</param>
        /// <param name="b">decimal</param>
        /// <param name="defaultValue">Valeur par defaut</param>
        /// <returns>a - b</returns>
        public static decimal Subtract(decimal? a, decimal? b, decimal defaultValue)
        {
            return Subtract(a, b) ?? defaultValue;
        }

        /// <summary>
        /// Transforme une chaine de caractere en decimal
        /// </summary>
        /// <param name="value">La chaine a transformer</param>
        /// <returns>un decimal valide ou null si la chaine n'a pas pu etre convertie</returns>
        public static decimal? ConvertStringToDecimal(string value)
        {
            decimal parsedValue;
            decimal? retour = null;

            // Null or empty input returns null without attempting to parse.
            if (!string.IsNullOrEmpty(value))
            {
                // The current culture is tried first and the invariant culture second. Because
                // NumberStyles.Any also accepts currency symbols and thousands separators, "1,5"
                // under a French culture gives 1.5, while under the invariant culture it gives 15.
                if (decimal.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out parsedValue))
                {
                    retour = parsedValue;
                }
                else if (decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out parsedValue))
                {
                    retour = parsedValue;
                }
            }

            return retour;
        }

        /// <summary>
        /// Fonction servant à tester la validité d'un decimal
        /// </summary>
        /// <param name="value">valeur a tester</param>
        /// <param name="valeur">valeur du decimal</param>
        /// <returns>True si decimal valide</returns>
        public static bool TryConvertToDecimal(object value, out decimal valeur)
        {
            // The parse uses the current culture only. On failure the out value is
            // decimal.MinValue, not zero.
            if (value == null || !decimal.TryParse(value.ToString(), out valeur))
            {
                valeur = decimal.MinValue;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Teste si la valeur est soit null, soit egal a 0
        /// </summary>
        /// <param name="value">la valeur à tester</param>
        /// <returns>true si la valeur est soiit null, soit egale a 0</returns>
        public static bool IsNullOrEmpty(this decimal? value)
        {
            // Zero is treated the same as null here.
            if (!value.HasValue || value.Value == decimal.Zero)
            {
                return true;
            }

            return false;
        }
    }
}
