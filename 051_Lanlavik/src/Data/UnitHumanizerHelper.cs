using System;
using System.Globalization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Affichage lisible des tailles et des débits : la valeur en octets est exprimée dans la plus grande unité
    /// (o, Ko, Mo, Go, To, par pas de 1024) où elle vaut au moins 1.
    /// </summary>
    public static class UnitHumanizerHelper
    {
        private static readonly string[] _units = { "o", "Ko", "Mo", "Go", "To" };

        /// <summary>
        /// Texte de la valeur dans l'unité la mieux adaptée ; <paramref name="parameter"/> donne le nombre de
        /// décimales (2 par défaut). Une valeur nulle ou non numérique est rendue telle quelle.
        /// </summary>
        public static object OptimizeValues(object value, object parameter, UnitHumanizer unitHumanizer, CultureInfo culture)
        {
            if (value == null || value is string || !(value is IConvertible))
            {
                return value;
            }

            double amount;
            try
            {
                amount = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is OverflowException)
            {
                return value;
            }

            int decimals = 2;
            int requestedDecimals;
            if (parameter != null
                && int.TryParse(System.Convert.ToString(parameter, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out requestedDecimals))
            {
                decimals = requestedDecimals;
            }

            int unit = 0;
            while (System.Math.Abs(amount) >= 1024 && unit < _units.Length - 1)
            {
                amount /= 1024;
                unit++;
            }

            string text = System.Math.Round(amount, unit == 0 ? 0 : System.Math.Max(0, decimals)).ToString(culture ?? CultureInfo.CurrentCulture);
            return text + " " + _units[unit] + (unitHumanizer == UnitHumanizer.Rate ? "/s" : string.Empty);
        }
    }
}
