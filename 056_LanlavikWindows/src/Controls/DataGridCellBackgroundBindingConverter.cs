using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
   /// <summary>
   /// Converter to manage background visibility of the DataGridCell as there is no DataTrigger for dependency properties.
   /// </summary>
   public class DataGridCellBackgroundBindingConverter : IMultiValueConverter
   {
      /// <summary>
      /// Convert values to a converted value to be used by Binding
      /// </summary>
      /// <param name="values">Values</param>
      /// <param name="targetType">Bound type</param>
      /// <param name="parameter">Additionnal parameter</param>
      /// <param name="culture">Display culture</param>
      /// <returns>Converted value</returns>
      public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
      {
         // Only values[0] is read, and it must be the DataGridCell itself. Other bound values
         // serve only to make the binding re-evaluate.
         if (values == null) throw new ArgumentNullException("values");

         bool result = true;

         DataGridCell dataGridCell = (DataGridCell)values[0];

         // Returns the inverse of visibility: true means the cell has no visible background of its
         // own.
         if (IsBackgroundVisible(dataGridCell.Background))
         {
            result = false;
         }

         return result;
      }
      #region IMultiValueConverter Members

      /// <summary>
      /// Convert back a source value to a value of the target type.
      /// </summary>
      /// <param name="value">Source value</param>
      /// <param name="targetTypes">Target type</param>
      /// <param name="parameter">Additionnal parameter</param>
      /// <param name="culture">Display culture</param>
      /// <returns>Converted value</returns>
      public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
      {
         throw new NotImplementedException();
      }

      #endregion

      /// <summary>
      /// A background counts as invisible when it is null, fully transparent by opacity, or a solid
      /// Transparent brush. Gradient or image brushes always count as visible whatever their
      /// colors.
      /// </summary>
      private static bool IsBackgroundVisible(Brush background)
      {
         bool result = true;

         // On se limite aux SolidColorBrush pour les tests sur la couleur
         if (background == null || background.Opacity == 0d)
         {
            result = false;
         }
         else
         {
            SolidColorBrush solidColorBrush = background as SolidColorBrush;
            if (solidColorBrush != null && solidColorBrush.Color == Colors.Transparent)
            {
               result = false;
            }
         }

         return result;
      }
   }
}
