using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Convertit une clé (ou une liste de clés, ou un élément) de lookup en texte, par le gestionnaire que donne
    /// le paramètre <see cref="ValueToTextConverterDataObject"/>.
    /// </summary>
    public class ValueToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ValueToTextConverterDataObject data = parameter as ValueToTextConverterDataObject;
            // Sans gestionnaire, la valeur n'est pas convertie.
            if (data == null || data.Manager == null)
            {
                return value;
            }
            return ((IValueConverter)data.Manager).Convert(value, targetType, null, culture);
        }

        /// <summary>
        /// Le texte affiché ne remonte pas vers la clé : la sélection passe par le lookup.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
