using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Convertit la valeur d'un champ d'une ligne en état d'une colonne image : vrai quand le champ est renseigné
    /// (ni vide, ni faux, ni zéro).
    /// </summary>
    public class FieldValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || value == DBNull.Value)
                return false;
            if (value is bool)
                return value;
            if (value is string)
                return ((string)value).Length > 0;
            if (value is Guid)
                return (Guid)value != Guid.Empty;
            if (value is IConvertible && value.GetType().IsPrimitive || value is decimal)
                return System.Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0m;
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
