/*
 * Maps two bound values, a read-only flag and an enabled flag, to a text brush: red when read-only
 * is true, otherwise gray when not enabled, otherwise black.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Converti une bool sur la couleur
    /// </summary>
    public class ConvertisseurBoolEtReadOnlyVersCouleurRouge : IMultiValueConverter
    {
        #region Methodes publiques
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Brush couleur = Brushes.Black;
            // Any value count other than two keeps the default black.
            if (values.Length == 2)
            {
                // An unset binding gives null, so the red test fails and the enabled check
                // decides.
                bool? valeurReadOnly = values[0] != DependencyProperty.UnsetValue ? (bool?)values[0] : null;
                // An unset enabled value counts as false, giving gray unless read-only is true.
                bool valeurIsEnable = values[1] != DependencyProperty.UnsetValue && (bool)values[1];

                if (valeurReadOnly != null && (bool)valeurReadOnly)
                {
                    couleur = Brushes.Red;
                }
                else if (!valeurIsEnable)
                {
                    couleur = Brushes.Gray;
                }
            }
            return couleur;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
