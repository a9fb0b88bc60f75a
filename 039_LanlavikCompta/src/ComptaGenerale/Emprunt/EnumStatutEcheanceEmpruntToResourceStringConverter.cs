/*
 * One-way WPF binding converter: it casts the bound value to EnumStatutEcheanceEmprunt and returns
 * the display text that EnumHelper gives for it. A null or non-enum value makes the cast throw,
 * and ConvertBack always throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    internal class EnumStatutEcheanceEmpruntToResourceStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Lanlavik.Data.EnumHelper.GetResourceString<EnumStatutEcheanceEmprunt>((EnumStatutEcheanceEmprunt)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
