using System;
using System.Globalization;
using System.Windows.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Convertisseur de la position courante d'une source de données en type de droit : le détail
    /// n'est modifiable que lorsqu'une ligne de la grille liée est courante.
    /// </summary>
    public class ItemsSourceCurrentPositionToRightTypeConverter : IValueConverter
    {
        /// <summary>
        /// Converti la position courante en type de droit (Update sur une ligne, ReadOnly sans ligne courante).
        /// </summary>
        /// <param name="value">La position courante de la source.</param>
        /// <param name="targetType">Le type de l'objet cible.</param>
        /// <param name="parameter">Paramètre supplémentaire.</param>
        /// <param name="culture">Culture spécifique.</param>
        /// <returns>Le type de droit.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is int position && position >= 0 ? RightType.Update : RightType.ReadOnly;
        }

        /// <summary>
        /// Conversion inverse non supportée.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
