/*
 * Turns a XAML string into the object it describes, for showing in a one-way binding; an empty
 * value gives a transparent Border and a parse error gives a read-only text box that shows the
 * error and the XAML.
 */
namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;
    using System.Windows.Markup;
    using System.Windows.Controls;
    using System.Windows;

    public class XamlDocumentToVisualConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // The value must be a string or null; any other type makes this cast throw.
            string xaml = (string)value;

            // Null and empty strings both produce an empty transparent Border instead of null.
            if (String.IsNullOrEmpty(xaml))
            {
                return new Border()
                {
                    Background = new SolidColorBrush(Colors.Transparent)
                };
            }

            try
            {
                // Only XamlParseException is caught; other exceptions from parsing propagate to
                // the caller.
                return XamlReader.Parse(xaml);
            }
            catch (XamlParseException ex)
            {
                // The inner exception's message is appended after " : " when there is one, since
                // it may carry further detail about the failure.
                string errorMessage = ex.Message;
                if (ex.InnerException != null)
                {
                    errorMessage = errorMessage + " : " + ex.InnerException.Message;
                }

                // The returned text box shows the error message, a blank line, then the XAML that
                // failed; it is read-only, wraps text and scrolls in both directions.
                var element = new ExtendedTextBox();
                element.Text =
                    "Erreur : " + errorMessage + Environment.NewLine
                    + Environment.NewLine
                    + "Xaml :" + Environment.NewLine
                    + xaml;

                element.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                element.IsReadOnly = true;
                element.TextWrapping = TextWrapping.WrapWithOverflow;
                element.AcceptsReturn = true;
                element.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                element.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                element.SelectAllOnFocus = false;

                return element;
            }
        }

        /// <summary>
        /// Only one-way conversion is supported; any call back to the source throws
        /// NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
