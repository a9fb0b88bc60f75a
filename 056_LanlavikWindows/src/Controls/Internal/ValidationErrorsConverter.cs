/*
 * Turns an element's validation errors into tooltip text, with one message per line.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Convertit les erreurs de validation d'un élément (Validation.Errors) en texte d'info-bulle :
    /// un message par ligne, null sans erreur.
    /// </summary>
    internal class ValidationErrorsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            IEnumerable errors = value as IEnumerable;
            if (errors == null)
            {
                return null;
            }

            // Items that are not ValidationError and errors with null content are skipped; the
            // rest are converted to text with the binding culture.
            string[] messages = errors.OfType<ValidationError>()
                .Where(error => error.ErrorContent != null)
                .Select(error => System.Convert.ToString(error.ErrorContent, culture))
                .ToArray();
            // With contents "A" and "B" the result is "A", a newline, then "B". When nothing is
            // left the result is null, not an empty string.
            return messages.Length > 0 ? string.Join(Environment.NewLine, messages) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion works one way only.
            throw new NotSupportedException();
        }
    }
}
