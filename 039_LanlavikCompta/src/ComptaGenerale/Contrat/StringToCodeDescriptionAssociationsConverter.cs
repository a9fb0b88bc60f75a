using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Convertit l'association code - description d'une valeur de filtre ou de ligne (<c>CODE - Description</c>)
    /// en code, la valeur d'une zone de recherche, et le code choisi en texte.
    /// </summary>
    public sealed class StringToCodeDescriptionAssociationsConverter : IValueConverter
    {
        private const string Separateur = " - ";

        /// <summary>
        /// Instance partagée.
        /// </summary>
        public static readonly StringToCodeDescriptionAssociationsConverter Instance = new StringToCodeDescriptionAssociationsConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string texte = value as string;
            if (string.IsNullOrEmpty(texte))
                return value;
            int position = texte.IndexOf(Separateur, StringComparison.Ordinal);
            return position < 0 ? texte : texte.Substring(0, position);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null ? value.ToString() : null;
        }
    }
}
