using System;
using System.Windows.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Convertisseur de la valeur d'acces pour le champ calcule vers la valeur d'acces pour le champ calcule dans les droits.
    /// </summary>
    public class ChampCalculePourComputedFieldConverter : IValueConverter
    {
        /// <summary>
        /// Converti la valeur de l'objet source vers l'objet cible.
        /// </summary>
        /// <param name="value">L'objet à convertir.</param>
        /// <param name="targetType">Le type de l'objet cible.</param>
        /// <param name="parameter">Paramètre supplémentaire.</param>
        /// <param name="culture">Culture spécifique.</param>
        /// <returns>La valeur convertie en type RightType.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The direct cast throws on a non-string value; null gives Forbidden.
            string rightAccess = (string)value;

            // Only these two exact, case-sensitive access values grant rights; every other value
            // is forbidden.
            if (rightAccess == "ReadWrite" || rightAccess == "ReadOnly")
            {
                return RightType.Update;
            }

            return RightType.Hidden;
        }

        /// <summary>
        /// Converti l'objet cible vers l'objet source. Classe non implémentée.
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
