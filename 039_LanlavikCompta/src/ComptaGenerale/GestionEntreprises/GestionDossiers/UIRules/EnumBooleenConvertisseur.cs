/*
 * Converts between bool and EnumBooleen in both directions for WPF data binding, and falls back to
 * the negative value for any input it does not recognize.
 */
using System;
using System.Windows.Data;
using Lanlavik.Compta.Common;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.UIRules
{
    [ValueConversion(typeof(EnumBooleen), typeof(bool))]
    public class EnumBooleenConvertisseur : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, false or a non-bool value all yield EnumBooleen.Non.
            bool? valeur = value as bool?;
            return valeur.HasValue && valeur.Value ? EnumBooleen.Oui : EnumBooleen.Non;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only EnumBooleen.Oui maps back to true. Null, any other member or another type gives
            // false.
            EnumBooleen? valeur = value as EnumBooleen?;
            return valeur.HasValue && valeur.Value == EnumBooleen.Oui;
        }
    }
}
