namespace System
{
    /// <summary>
    /// Fonctions helper pour les booléens
    /// </summary>
    public static class BoolHelper
    {
        /// <summary>
        /// Indique si la valeur est fausse
        /// </summary>
        /// <param name="value">valeur a tester</param>
        /// <returns>True si la valeur est false</returns>
        public static bool IsFalse(this bool value)
        {
            return !value;
        }

        /// <summary>
        /// Donne la négation de la valeur
        /// </summary>
        /// <param name="value">valeur à inverser</param>
        /// <returns>True si la valeur est false</returns>
        public static bool Not(this bool value)
        {
            return !value;
        }

        /// <summary>
        /// Fonction servant à tester la validité d'un booléen
        /// </summary>
        /// <param name="value">valeur a tester (booléen, ou texte tel que true/false, vrai/faux, oui/non, 1/0)</param>
        /// <param name="valeur">valeur du booléen</param>
        /// <returns>True si booléen valide</returns>
        public static bool TryConvertToBool(this object value, out bool valeur)
        {
            valeur = false;
            if (value == null)
            {
                return false;
            }

            if (value is bool)
            {
                valeur = (bool)value;
                return true;
            }

            try
            {
                valeur = Lanlavik.Data.BooleanHelper.Convert(value.ToString());
                return true;
            }
            catch (FormatException)
            {
                valeur = false;
                return false;
            }
        }
    }
}
