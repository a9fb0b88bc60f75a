/*
 * Converts the raw value of a dictionary variable into a nullable bool, decimal or DateTime by
 * parsing its string form. Each converter returns null when the value is null or does not parse.
 * The date converter also returns null for one sentinel date.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations
{
    public static class ValeurVariableDicoConverter
    {
        public static bool? ConvertValeurVariableDicoToBool(ValeurVariableDico valeurVariable)
        {
            bool? convertedvalue = null;
            bool value;
            // bool.TryParse accepts "True" or "False" in any letter case; any other text, such as
            // "1" or "oui", gives null.
            if (bool.TryParse(valeurVariable.Valeur?.ToString(), out value))
                convertedvalue = value;
            return convertedvalue;
        }

        public static decimal? ConvertValeurVariableDicoToDecimal(ValeurVariableDico valeurVariable)
        {
            decimal? convertedvalue = null;
            decimal value;
            // Parsing uses the current culture, so a value such as "1,5" parses only where the
            // comma is the decimal separator.
            if (decimal.TryParse(valeurVariable.Valeur?.ToString(), out value))
                convertedvalue = value;
            return convertedvalue;
        }

        /// <summary>
        /// A parsed date equal to this value, 30 December 1899 at midnight, is treated as no date
        /// and yields null.
        /// </summary>
        private static readonly System.DateTime MIN_DATE_DELPHI = new System.DateTime(1899, 12, 30);

        public static System.DateTime? ConvertValeurVariableDicoToDateTime(ValeurVariableDico valeurVariable)
        {
            System.DateTime? convertedvalue = null;
            System.DateTime value;
            if (System.DateTime.TryParse(valeurVariable.Valeur?.ToString(), out value))
                if (!object.Equals(value, MIN_DATE_DELPHI))
                    convertedvalue = value;
            return convertedvalue;
        }
    }
}
