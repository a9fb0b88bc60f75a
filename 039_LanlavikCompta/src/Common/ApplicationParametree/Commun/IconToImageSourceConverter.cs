using System;
using System.Windows.Data;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Converter pour convertir la clef d'une ressource d'image (de type Geometry), en ImageSource.
    /// Le retour du convertisseur peut être utilisé pour assigner à la proporiété Source d'un composant de type Image ou à une Brush de PathFigure.
    /// </summary>
    public class IconToImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// Convertir la clef d'une ressource d'image (de type Geometry) en ImageSource.
        /// </summary>
        /// <param name="value">L'objet à convertir.</param>
        /// <param name="targetType">Le type de l'objet cible.</param>
        /// <param name="parameter">Paramètre supplémentaire.</param>
        /// <param name="culture">Culture spécifique.</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string value such as a boxed enum or an image is not converted and yields
            // null, the same as an empty key.
            string resourceKey = value as string;
            if (!string.IsNullOrEmpty(resourceKey))
            {
                //LEBT-665-ConversionIconZoneDestinationDNE: Le FindResource implique un retour de type clef de ressource à un ImageSource.
                //                                           On ne peut donc pas faire de casting directement du retour de la fonction FindResource (retourne un object) à un ImageSource.
                return ThemeHelper.FindResource(resourceKey);
            }
            // Null lets the bound Image or brush show nothing instead of failing the binding.
            return null;
        }

        /// <summary>
        /// Convertir un ImageSource en clef d'une ressource d'image (de type Geometry)?.Classe non implémenté.
        /// </summary>
        /// <param name="value">L'objet à convertir.</param>
        /// <param name="targetType">Le type de l'objet cible.</param>
        /// <param name="parameter">Paramètre supplémentaire.</param>
        /// <param name="culture">Culture spécifique.</param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The binding is one-way only; a two-way binding would throw here.
            throw new NotSupportedException();
        }
    }
}
