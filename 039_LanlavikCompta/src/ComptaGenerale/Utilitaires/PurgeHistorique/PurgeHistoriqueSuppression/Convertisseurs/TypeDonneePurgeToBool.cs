using Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique.Enumerations;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique.PurgeHistoriqueSuppression.Convertisseurs
{
    /// <summary>
    /// Convertisseur des énumérations du TypeDonneePurge vers un booléen
    /// </summary>
    public class TypeDonneePurgeToBool : IValueConverter
    {
        /// <summary>
        /// Holds the last value passed to Convert, so ConvertBack can toggle a flag in the whole
        /// set; one instance must therefore not be shared by bindings to different values.
        /// </summary>
        TypeDonneePurge target;
        /// <summary>
        /// Convertit une donnée de type TypeDonneePurge en boolean
        /// </summary>
        /// <param name="value">TypeDonneeUtilisateur</param>
        /// <param name="targetType">Type de la donnée à en sorte à la fin</param>
        /// <param name="parameter">Flag testé</param>
        /// <param name="culture">Culture</param>
        /// <returns>True si la donnée contient le flag testé</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TypeDonneePurge typeDonneePurgeParam = (TypeDonneePurge)parameter;

            this.target = (TypeDonneePurge)value;

            // The result is true if any bit of the parameter is set in the value. A parameter made
            // of several flags therefore counts as checked when only one of them is present.
            return (typeDonneePurgeParam & this.target) != 0;
        }

        /// <summary>
        /// Convertit une donnée booléenne en type TypeDonneePurge
        /// </summary>
        /// <param name="value">Booléen à convertir</param>
        /// <param name="targetType">Type de la donnée à en sorte à la fin (Doit etre TypeDonneePurge)</param>
        /// <param name="parameter">Flag testé</param>
        /// <param name="culture">Culture</param>
        /// <returns>La liaison en mode TwoWay à apparemment besoin de cette methode</returns> 
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // XOR flips the parameter's flag whatever the boolean says. This works because a
            // checkbox only pushes a value back when its state has changed.
            this.target ^= (TypeDonneePurge) parameter;
            return this.target;
        }
    }
}
