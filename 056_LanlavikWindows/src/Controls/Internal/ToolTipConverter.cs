/*
 * Holds one shared ValidationErrorsConverter; the private constructor prevents creating instances.
 */
using Lanlavik.Windows.Controls.Internal;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls.Internal
{
    public class ToolTipConverter
    {
        private ToolTipConverter()
        {
        }

        public static IValueConverter ValidationErrorsConverter = new ValidationErrorsConverter();
    }
}
