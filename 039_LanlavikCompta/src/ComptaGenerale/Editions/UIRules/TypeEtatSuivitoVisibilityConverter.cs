/*
 * A one-way WPF converter that hides an element when the state type is TE_SUIVI_FONCTIONNEL and
 * shows it for every other type.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIRules
{
    public class TypeEtatSuivitoVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must be a boxed TypeEtat; the unboxing cast fails on null.
            if ((TypeEtat)value != TypeEtat.TE_SUIVI_FONCTIONNEL)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back throws, so bindings that use this converter must be one-way.
            throw new NotImplementedException("TypeEtat_te_toVisibilityConversion : Le ConvertBack n'est pas géré.");
        }
    }
}
