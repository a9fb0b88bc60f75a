using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
   /// <summary>
   /// Converter to measure the size of the columns width in panel.
   /// Used for DataGridCheckBoxColumn "Select All" plage width dimension.
   /// </summary>
   public class DataGridCheckBoxIsSelectAllWidthPanelConverter : IMultiValueConverter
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
         // Expected order of values: [0] base width, [1] selection mode, [2] headers visibility,
         // [3] master depth, [5] the grid. Index 4 is unused here. Wrong types throw on the casts.
         double result = (double)values[0];

         Microsoft.Windows.Controls.DataGridHeadersVisibility headersVisibility = (Microsoft.Windows.Controls.DataGridHeadersVisibility)values[2];
         int masterDepth = (Int32)values[3];
         ExtendedDataGrid dataGrid = (ExtendedDataGrid)values[5];

         // When row headers are shown, the base width is replaced by the row header width for the
         // selection mode.
         if ((headersVisibility & Microsoft.Windows.Controls.DataGridHeadersVisibility.Row) == Microsoft.Windows.Controls.DataGridHeadersVisibility.Row)
         {
            Microsoft.Windows.Controls.DataGridSelectionMode selectionMode = (Microsoft.Windows.Controls.DataGridSelectionMode)values[1];
            if (selectionMode == Microsoft.Windows.Controls.DataGridSelectionMode.Extended)
            {
               result = ExtendedDataGrid.RowHeaderWidthInSelectionExtended;
            }
            else
            {
               result = ExtendedDataGrid.RowHeaderWidthInSelectionSingle;
            }

         }

         // Each nesting level adds 20 pixels. For example, a row header of 30 at depth 2 gives 30
         // + 2*20 = 70.
         if (masterDepth > 0)
         {
            result += masterDepth * 20; // 20px pour l'indentation des detailsview (expander)
         }

         // Grids synchronized with a master grid also get the extra width of the lowest group.
         if (dataGrid.MasterDataGridObject != null)
         {
            double complementWidth = ExtendedDataGrid.GetComplementWidthForDataGridSynchronizedWithLowestGroup(dataGrid);
            result += complementWidth;

         }

         return result;
      }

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
   }
}
