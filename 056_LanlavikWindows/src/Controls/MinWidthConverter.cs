/*
 * Computes a minimum width from four bound values: orientation, swapper mode, and the left and
 * right widths. SinglePanel and FloatingPanel modes are treated as horizontal. A horizontal result
 * is just left; otherwise it is left + right + 28. Each value is cast directly, so all four must
 * have those types, and converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Converts X value (Orientation, SwapperMode, ...) to the relevant double value depending on the filter width.
    /// </summary>
    public class MinWidthConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Double result = 0;
            Orientation orientation = (Orientation)values[0];
            SwapperMode swapperMode = (SwapperMode)values[1];
            Double left = (Double)values[2];
            Double right = (Double)values[3];

            switch (swapperMode)
            {
                case SwapperMode.SinglePanel:
                case SwapperMode.FloatingPanel:
                    orientation = Orientation.Horizontal;
                    break;
            }

            if (orientation == Orientation.Horizontal)
            {
                result += left;
            }
            else
            {
                // For example, left 200 and right 150 in vertical orientation give 378.
                result += left + right + 28;
            }

            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
