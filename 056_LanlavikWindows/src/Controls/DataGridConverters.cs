/*
 * Three WPF multi-value converters that compute widths and offsets for the row header area of
 * grouped grid rows. Each one reads its inputs from a fixed position in the values array. Each one
 * returns DependencyProperty.UnsetValue if any input is still unset. The first two apply a
 * per-depth indent passed in as the converter parameter. The third works from a fixed 20 per level
 * and a theme-dependent correction. None of them supports converting back.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using Microsoft.Windows.Controls;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Computes the footer row-header width. The result is offset by one and is not clamped, so it
    /// can be negative when the indent exceeds the width. Example: row headers visible, Extended
    /// selection, width 0, depth 1, padding 10 gives 32 - 10 + 1 = 23.
    /// </summary>
    public class DataGridExpanderFooterRowHeaderWidthConverter : IMultiValueConverter
    {
        private double inconnue1 = 4;
        private double inconnue2 = 32;

        /// <summary>
        /// The parameter is unboxed before the unset check, so it must be a boxed double even when
        /// the inputs are unset. Expected inputs are width, DataGridSelectionMode,
        /// DataGridHeadersVisibility, maxChildDepth and currentDepth, in that order.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double padding = (double)parameter;
            foreach (object value in values)
            {
                if (value == DependencyProperty.UnsetValue)
                {
                    return DependencyProperty.UnsetValue;
                }
            }
            double width = (double)values[0];
            DataGridSelectionMode selectionMode = (DataGridSelectionMode)values[1];
            DataGridHeadersVisibility headersVisibility = (DataGridHeadersVisibility)values[2];
            int maxChildDepth = (int)values[3];
            int currentDepth = (int)values[4];

            // With row headers hidden, the bound width is discarded and replaced by 4 per child
            // level. The depth indent is still subtracted afterwards.
            if (!((headersVisibility & DataGridHeadersVisibility.Row) == DataGridHeadersVisibility.Row))
            {
                width = maxChildDepth * inconnue1;
            }
            else if (selectionMode == DataGridSelectionMode.Extended)
            {
                // Only an unmeasured width of exactly 0 is replaced by 32. A width that is already
                // non-zero is kept.
                if (width == 0.0)
                {
                    width = inconnue2;
                }
            }
            width -= (currentDepth * padding);
            return width + 1;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Unlike the footer converter, this one reads the WPF SelectionMode enum and treats Multiple
    /// like Extended. It subtracts the indent only when row headers are shown, and it never returns
    /// less than 19. Example: width 0, Multiple, depth 1, padding 20 gives 32 - 20 = 12, which is
    /// raised to 19.
    /// </summary>
    public class DataGridExpanderExpanderRowHeaderWidthConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double padding = (double)parameter;
            foreach (object value in values)
            {
                if (value == DependencyProperty.UnsetValue)
                {
                    return DependencyProperty.UnsetValue;
                }
            }
            double width = (double)values[0];
            System.Windows.Controls.SelectionMode selectionMode = (System.Windows.Controls.SelectionMode)values[1];
            DataGridHeadersVisibility headersVisibility = (DataGridHeadersVisibility)values[2];
            int maxChildDepth = (int)values[3];
            int currentDepth = (int)values[4];

            if ((headersVisibility & DataGridHeadersVisibility.Row) == DataGridHeadersVisibility.Row)
            {
            }
            else
            {
                // With row headers hidden, the result is 4 per child level with no indent. For
                // example, depth 3 gives 12, which the floor below raises to 19.
                width = maxChildDepth * 4;
            }

            if ((headersVisibility & DataGridHeadersVisibility.Row) == DataGridHeadersVisibility.Row)
            {
                if (selectionMode == System.Windows.Controls.SelectionMode.Extended || selectionMode == System.Windows.Controls.SelectionMode.Multiple)
                {
                    if (width == 0.0)
                    {
                        width = 32;
                    }
                }
                width -= (currentDepth * padding);
            }

            
            // The result is held at a floor of 19. The first-column delta converter returns -19 in
            // the hidden-header case.
            if (width < 19)
            {
                width = 19;
            }
            return width;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Needs six inputs, the sixth being the original column width. When row headers are hidden it
    /// returns -19 whatever the other inputs are. Otherwise it adds 20 for every level between the
    /// current depth and the maximum depth.
    /// </summary>
    public class DataGridExpanderExpanderRowHeaderFirstColumnDeltaConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            foreach (object value in values)
            {
                if (value == DependencyProperty.UnsetValue)
                {
                    return DependencyProperty.UnsetValue;
                }
            }
            var first = (double)values[0];
            var selectionMode = (DataGridSelectionMode)values[1];
            var headersVisibility = (DataGridHeadersVisibility)values[2];
            var maxChildDepth = (int)values[3];
            var currentDepth = (int)values[4];
            var originalWidth = (double)values[5];

            if ((headersVisibility & DataGridHeadersVisibility.Row) == DataGridHeadersVisibility.Row)
            {
            }
            else
            {
                return -19d;
            }

            var delta = (currentDepth * 20);
            var originalDelta = (maxChildDepth * 20);
            // Example: originalWidth 100, maxChildDepth 3 and currentDepth 1 give 100 + 60 - 20 =
            // 140. The theme correction then makes that 133 or 130.
            var result = originalWidth + originalDelta - delta;
            if (Themes.ThemeHelper.Theme == Themes.ThemeIds.Essential201803)
            {
                return result - 10;
            }
            else
            {
                return result - 7;
            }

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
