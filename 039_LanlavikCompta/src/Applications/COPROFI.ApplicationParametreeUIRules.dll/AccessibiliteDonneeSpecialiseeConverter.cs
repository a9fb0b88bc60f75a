using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;
using Lanlavik.Rights;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Convertir les valeur de IsReadOnly et IsEnabled
    /// </summary>
    public class AccessibiliteDonneeSpecialiseeConverter : IMultiValueConverter
    {
        /// <summary>
        /// Conversion des valeurs pour afficher la RightType à donner
        /// </summary>
        /// <param name="values"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The most restrictive right wins: Invisible stops the loop at once and ReadOnly
            // overrides ReadWrite. An empty list gives ReadWrite.
            RightType resultat = RightType.Update;
            bool boolParameter = parameter as bool? ?? true;
            foreach (var value in values)
            {
                // An unparsable string, or a value of any other type, counts as ReadWrite and so
                // never restricts the result.
                RightType droit = RightType.Update;
                if (value is string rightType)
                {
                    if (Enum.TryParse(rightType, out RightType result))
                    {
                        droit = result;
                    }
                }
                else if (value is RightType rType)
                {
                    droit = rType;
                } 
                else if (value is bool b)
                {
                    // A bool equal to the parameter (true by default) means read-only; this fits
                    // IsReadOnly with the default and IsEnabled with false.
                    droit = b == boolParameter ? RightType.ReadOnly : RightType.Update;
                }
                if (droit == RightType.Hidden)
                {
                    resultat = droit;
                    break;
                }
                else if (droit == RightType.ReadOnly)
                {
                    resultat = droit;
                }
            }
            return resultat;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
