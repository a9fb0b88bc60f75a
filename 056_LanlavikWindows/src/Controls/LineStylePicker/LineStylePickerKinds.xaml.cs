namespace Lanlavik.Windows.Controls.LineStylePicker
{
    using Lanlavik.Windows.Media;
    using System;
    using System.Windows;

    /// <summary>
    /// Converter string to ligne style dash array
    /// </summary>
    public class StringToDashStyleConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Created lazily on first conversion and kept for the life of this converter instance.
        /// </summary>
        private Lanlavik.Windows.Media.LineStyleToDashArrayConverter _lineStyleToDashArrayConverter = null;
        private Lanlavik.Windows.Media.LineStyleToDashArrayConverter LineStyleToDashArrayConverter
        {
            get
            {
                if (_lineStyleToDashArrayConverter == null)
                {
                    _lineStyleToDashArrayConverter = new Lanlavik.Windows.Media.LineStyleToDashArrayConverter();
                }
                return _lineStyleToDashArrayConverter;
            }
        }

        /// <summary>
        /// Convertit le nom d'un style de ligne en tableau de tirets.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture info.</param>
        /// <returns>Converted value.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Lanlavik.Windows.Media.LineStyle lineStyle = Lanlavik.Windows.Media.LineStyle.None;
            Lanlavik.Windows.Media.LineStyle resultStyle;
            // Null, non-string, empty or unparsable values fall back to LineStyle.None.
            // Enum.TryParse is case-sensitive here and also accepts numeric strings.
            if (value is string && !string.IsNullOrEmpty((string)value)&& Enum.TryParse<Lanlavik.Windows.Media.LineStyle>((string)value, out resultStyle))
            {
                lineStyle = resultStyle;
            }
            // The inner converter gets no target type, parameter or culture.
            return LineStyleToDashArrayConverter.Convert(lineStyle, null, null, null);
        }

        /// <summary>
        /// Stub.
        /// </summary>
        /// <param name="value">Converted value.</param>
        /// <param name="targetType">Normal value.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture info.</param>
        /// <returns>Read value.</returns>
        /// <exception cref="NotImplementedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings can use this converter; converting back always throws.
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Logique d'interaction pour LineStylePickerKinds.xaml
    /// </summary>
    public partial class LineStylePickerKinds : ResourceDictionary
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe LineStylePickerKinds.
        /// </summary>
        public LineStylePickerKinds()
        {
        }
    }
}
