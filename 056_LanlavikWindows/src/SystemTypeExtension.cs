/*
 * XAML markup extension that yields a value typed as int, double, float, bool or byte, taken from
 * whichever of those properties was set last.
 */
using System;
using System.Windows.Markup;

namespace Lanlavik.Windows
{
    public class SystemTypeExtension : MarkupExtension
    {
        private object parameter;

        public int Int
        {
            set { parameter = value; }
        }

        public double Double
        {
            set { parameter = value; }
        }

        public float Float
        {
            set { parameter = value; }
        }

        public bool Bool
        {
            set { parameter = value; }
        }

        public byte Byte
        {
            set { parameter = value; }
        }

        /// <summary>
        /// Returns null when no property was set.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return parameter;
        }
    }

}
