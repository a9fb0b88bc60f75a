/*
 * Turns a bound percentage into a foreground brush for the screen: black when the value reads as a
 * number from 0 to 100 inclusive, red otherwise, and conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    [ValueConversion(typeof(decimal?), typeof(SolidColorBrush))]
    public class PourcentForeGroundColorConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            SolidColorBrush seuilForeground = new SolidColorBrush();

            // A null value skips all checks and returns a brush that keeps its default color.
            if (value != null)
            {
                double result;

                // Parses the value's text with the current culture, not the culture argument.
                if (!double.TryParse(value.ToString(), out result))
                {
                    seuilForeground.Color = Colors.Red; //Rouge vif
                }
                else
                {
                    // Both bounds count as valid: 100 is black, while 100.01 and -1 are red.
                    if (result >= 0 && result <= 100)  //Valeur entre 0 et 100 -> noir 
                    {
                        seuilForeground.Color = Colors.Black;
                    }
                    else        //Rouge vif
                    {
                        seuilForeground.Color = Colors.Red;
                    }
                }
            }
            return seuilForeground;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws, so bindings using this converter must stay one-way.
            throw new NotImplementedException();
        }
    }
}
