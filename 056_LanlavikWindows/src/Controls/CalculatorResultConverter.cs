/*
 * Formats a calculator outcome as text from an array holding the result as a double, an error
 * message, an optional format string and an optional TextType; converting back is not supported.
 */
namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    [ValueConversion(typeof(object[]), typeof(string))]
    public class CalculatorResultConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string r = null;
            // Fewer than two values or a target type other than string yields null, as does a
            // missing result with no message.
            if (values != null && values.Length >= 2 && targetType == typeof(string))
            {
                var calculationErrorMessage = values[1] as string;
                var calculationResult = values[0] as double?;
                var textFormat = values.Length > 2 ? values[2] as string : null;
                var textBoxTextType = values.Length > 3 ? values[3] as TextType? : null;
                // A non-empty error message wins over the number. Otherwise an explicit format is
                // used; without one, integer boxes get "0" and all others "0.00", so 7.456 gives
                // "7" or "7.46".
                if (!string.IsNullOrEmpty(calculationErrorMessage))
                {
                    r = calculationErrorMessage;
                }
                else
                {
                    if (calculationResult.HasValue)
                    {
                        if (!string.IsNullOrEmpty(textFormat))
                        {
                            r = calculationResult.Value.ToString(textFormat, culture);
                        }
                        else
                        {
                            if (textBoxTextType == TextType.Integer)
                            {
                                r = calculationResult.Value.ToString("0", culture);
                            }
                            else
                            {
                                r = calculationResult.Value.ToString("0.00", culture);
                            }
                        }
                    }
                }
            }

            return r;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
