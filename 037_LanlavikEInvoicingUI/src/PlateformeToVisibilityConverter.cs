using System;
using System.Windows;
using System.Windows.Data;
using Lanlavik.EInvoicing.Entities.Plateforme;

namespace Lanlavik.EInvoicing.UI
{
    /// <summary>
    /// Convertiseur de Plateforme en visibilité
    /// </summary>
    public class PlateformeToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Converti une plateforme en visibilité
        /// </summary>
        /// <param name="value">Plateforme</param>
        /// <param name="targetType">Non utilisé</param>
        /// <param name="parameter">Non utilisé</param>
        /// <param name="culture">Non utilisé</param>
        /// <returns>Visibilité selon si la plateforme est e-Facture</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast throws if the bound value is not a Plateforme or null, so bind only
            // nullable or plain Plateforme values.
            Plateforme? plateforme = (Plateforme?)value;
            // A null value, or any platform other than EFacture, hides the element.
            if (plateforme.HasValue && plateforme.Value == Plateforme.EFacture)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Non utilisé
        /// </summary>
        /// <param name="value">Non utilisé</param>
        /// <param name="targetType">Non utilisé</param>
        /// <param name="parameter">Non utilisé</param>
        /// <param name="culture">Non utilisé</param>
        /// <returns>Non utilisé</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Binding is one-way only; nothing is written back to the source.
            return null;
        }
    }
}
