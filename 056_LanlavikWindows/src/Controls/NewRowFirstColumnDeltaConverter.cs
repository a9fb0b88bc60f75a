/*
 * Computes a width delta from data grid settings: the frozen column count times the width factor
 * in the parameter, or 0.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
   public class NewRowFirstColumnDeltaConverter : IMultiValueConverter
   {
      #region IMultiValueConverter Members


      public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
      {
         Lanlavik.Requires.NotNull(values, "values");
         Lanlavik.Requires.NotNull(parameter, "parameter");

         // The parameter must be a boxed double; the cast throws for other types such as a string.
         double columnWidthFactor = (double)parameter;

         // Values 0 to 3 must all be set, and any unset one is returned as the result; values 0
         // and 1 are only checked here.
         for (int i = 0; i < 4; ++i)
         {
            object value = values[i];
            if (value == DependencyProperty.UnsetValue)
            {
               return DependencyProperty.UnsetValue;
            }
         }

         double delta = 0;
         DataGridHeadersVisibility headersVisibility = (DataGridHeadersVisibility)values[2];
         int frozenColumnCount = (int)values[3];

         // The delta applies only with frozen columns, visible row headers and an unset fifth
         // value, e.g. 3 frozen columns with factor 2.0 give 6.0.
         if (
               frozenColumnCount > 0
               && ((headersVisibility & DataGridHeadersVisibility.Row) == DataGridHeadersVisibility.Row)
               && (values[4] == DependencyProperty.UnsetValue))
         {
            delta = frozenColumnCount * columnWidthFactor;
         }

         return delta;
      }


      public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
      {
         throw new NotImplementedException();
      }

      #endregion
   }
}
