/*
 * Negates a double in both directions, e.g. 24 becomes -24; the popup uses it to lift itself by
 * the target's height. A non-double value throws on the cast.
 */
using System;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
   public class InversionConverter : IValueConverter
   {
      public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
         return Invert( (double)value );
      }

      public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
         return Invert((double)value);
      }

      private static double Invert(double value)
      {
         return -value;
      }
   }
}
