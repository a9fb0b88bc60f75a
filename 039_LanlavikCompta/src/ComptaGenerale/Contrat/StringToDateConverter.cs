using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Convertit la valeur texte d'un filtre en date pour un sélecteur de date, et la date choisie en texte
    /// (format invariant <c>yyyy-MM-dd</c>) ; un texte qui n'est pas une date ne donne pas de date.
    /// </summary>
    public sealed class StringToDateConverter : IValueConverter
    {
        private const string FormatDate = "yyyy-MM-dd";

        /// <summary>
        /// Instance partagée.
        /// </summary>
        public static readonly StringToDateConverter Instance = new StringToDateConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime)
                return value;
            string texte = value as string;
            if (string.IsNullOrEmpty(texte))
                return null;
            DateTime date;
            if (DateTime.TryParseExact(texte, FormatDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(texte, culture, DateTimeStyles.None, out date))
                return date;
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime))
                return null;
            return ((DateTime)value).ToString(FormatDate, CultureInfo.InvariantCulture);
        }
    }
}
