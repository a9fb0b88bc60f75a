namespace Lanlavik.Windows.Input.Primitives
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Action type converter
    /// </summary>
    class ActionConverter : TypeConverter
    {
        /// <summary>
        /// Convert to string
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            ActionBase action = value as ActionBase;

            // Only string conversion of an action uses its Header; any other request goes to the
            // default TypeConverter behaviour.
            if (destinationType == typeof(string) && action != null)
            {
                return action.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
