/*
 * Computes a horizontal popup offset as placement target width minus form width, e.g. 120 - 300 =
 * -180, which shifts the popup left so the right edges align; non-double inputs give 0.
 */
using System;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
   public class HorizontalPopupPlacementConverter : IMultiValueConverter
   {
      public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
         if (values == null)
            return 0;

         if (!(values[0] is double) || !(values[1] is double))
            return 0.0;

         double placementTargetWidth = (double)values[0];
         double formWidth = (double)values[1];
         return placementTargetWidth - formWidth;
      }

      public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
      {
         throw new NotImplementedException();
      }
   }
}
