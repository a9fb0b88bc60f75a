namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    /// <summary>
    /// Provides an <see cref="IValueConverter"/> to constrain the width of the <see cref="ExtendedRichTextBox"/> used in print preview and printing.
    /// </summary>
    [ValueConversionAttribute(typeof(double), typeof(double))]
    public class PageWidthConverter : IValueConverter
    {
        /// <summary>
        /// Calculates the page width of the document based on the <see cref="ExtendedRichTextBox"/> view ports width and visual margins.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The type of the target value to convert to.</param>
        /// <param name="parameter">The parameter is the object being bound.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A converted value.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var richTextBox = parameter as ExtendedRichTextBox;
            // The template part names are looked up on each conversion, so a restyled template
            // without them simply skips the scroll bar deduction.
            var scrollViewer = ((Control)richTextBox).Template.FindName("PART_ContentHost", richTextBox) as ScrollViewer;
            var visualMargin = CalculateVisualMargin(richTextBox);
            // Nullable so that the negative check below can replace the result with NaN; for
            // example a width of 500 with margin 4 gives 496.
            double? pageWidth = (double)value - visualMargin;
            // Deduct the ScrollViewer space if the vertical scroll bar is visible.
            if (scrollViewer != null && scrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Visible)
            {
                // The extra 1 covers the gap beside the scroll bar; ConvertBack adds the same
                // amount so the two stay symmetric.
                pageWidth -= (1 + SystemParameters.VerticalScrollBarWidth);
            }
            // If value is smaller than 0, use double.NaN to ignore it, or else bindings can fail.
            if (pageWidth < 0)
            {
                pageWidth = double.NaN;
            }
            return pageWidth;
        }
        /// <summary>
        /// Converts the page width of the document back to the width of the <see cref="ExtendedRichTextBox"/> view port when printing has completed.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The type of the target value to convert to.</param>
        /// <param name="parameter">The parameter is the object being bound.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A converted value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var richTextBox = parameter as ExtendedRichTextBox;
            var scrollViewer = ((Control)richTextBox).Template.FindName("PART_ContentHost", richTextBox) as ScrollViewer;
            var visualMargin = CalculateVisualMargin(richTextBox);
            // Must mirror Convert step for step, otherwise a round trip through print preview
            // would not restore the original width.
            double? viewPortWidth = (double)value + visualMargin;
            // Add back the ScrollViewer space if the vertical scroll bar is visible.
            if (scrollViewer != null && scrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Visible)
            {
                viewPortWidth += (1 + SystemParameters.VerticalScrollBarWidth);
            }
            // If value is smaller than 0, use double.NaN to ignore it, or else bindings can fail.
            if (viewPortWidth < 0)
            {
                viewPortWidth = double.NaN;
            }
            return viewPortWidth;
        }
        /// <summary>
        /// Calculates the horizontal margins of the <see cref="ExtendedRichTextBox"/>.
        /// </summary>
        /// <param name="richTextBox">The <see cref="ExtendedRichTextBox"/> to calculate margins for.</param>
        /// <returns>The value of the horizontal visual margins.</returns>
        private static double CalculateVisualMargin(ExtendedRichTextBox richTextBox)
        {
            object visualBorder = ((Control)richTextBox).Template.FindName("Bd", richTextBox);
            // Base horizontal margin; the theme checks below adjust it to 6 for the Aero chrome
            // and 2 for the Classic border.
            double visualMargin = 4;
            // Support the Aero theme.
            if (visualBorder is Microsoft.Windows.Themes.ListBoxChrome)
            {
                visualMargin = visualMargin + 2;
            }
            // Only when no "Bd" part exists is the Classic "border" part tried, so the two
            // adjustments never both apply.
            if (visualBorder == null)
            {
                // Support the Classic theme.
                visualBorder = ((Control)richTextBox).Template.FindName("border", richTextBox);
                if (visualBorder is Border)
                {
                    visualMargin = visualMargin - 2;
                }
            }
            return visualMargin;
        }
    }
}
