using System;
using System.Windows.Data;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Convertit la valeur d'une enum nullable
    /// </summary>
    public class EnumNullableToBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Convertit une valeur. 
        /// </summary>
        /// <param name="value">La valeur produite par la source.</param>
        /// <param name="targetType">Le type du composant cible de la liaison de données.</param>
        /// <param name="parameter">Le paramètre de converter à utiliser.</param>
        /// <param name="culture">La culture à utiliser pour le converter.</param>
        /// <returns>
        /// Vrai si la valeur est égale au paramètre, faux sinon ou si la valeur est nulle.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value always gives false, so no radio button appears checked when no mode is
            // chosen.
            if (value == null)
                return false;
            // Equals compares with the parameter object, so the parameter must be the enum value
            // itself; a string parameter never matches.
            return value.Equals(parameter);
        }

        /// <summary>
        /// Convertit une valeur.
        /// </summary>
        /// <param name="value">La valeur qui se présente comme la cible d’une liaison de données.</param>
        /// <param name="targetType">Le type du paramètre source.</param>
        /// <param name="parameter">Le paramètre de converter à utiliser.</param>
        /// <param name="culture">La culture à utiliser pour le converter.</param>
        /// <returns>
        /// Le paramètre si la valeur est vraie, sinon Binding.DoNothing.
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unchecking a button does nothing, so only the checked button writes its value, and a
            // radio group never writes null.
            if (!value.Equals(true))
                return Binding.DoNothing;
            return parameter;
        }

        #endregion
    }
}
