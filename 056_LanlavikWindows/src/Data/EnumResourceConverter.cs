/*
 * Value converters for display only. One turns an enum value into its resource string by calling
 * the generic EnumHelper.GetResourceString for the value's runtime type. The other two format
 * numbers as size or rate through UnitHumanizerHelper. Converting back is not supported and
 * throws.
 */
using System;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Markup;

using Lanlavik.Data;

namespace Lanlavik.Windows.Data
{
    public class EnumResourceConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object result = value;
            if (value != null)
            {
                Type type = value.GetType();
                result = string.Empty;
                // For a generic runtime type, the first generic argument is used as the type
                // parameter instead of the type itself.
                if (type.IsGenericType)
                    type = type.GetGenericArguments()[0];

                // The method is found by name and closed over the type on every call, since the
                // type is known only at run time.
                MethodInfo methodInf = typeof(EnumHelper).GetMethod("GetResourceString");
                if (value != null)
                {
                    // The null case never reaches this line, so a null value is returned
                    // unchanged.
                    result = System.Convert.ToString(methodInf.MakeGenericMethod(type).Invoke(null, new object[] { value, }), culture);
                }
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }


    /// <summary>
    /// Inherits ConvertBack from the size converter and only swaps the unit to Rate.
    /// </summary>
    public class RateHumanizerValueConverter : SizeHumanizerValueConverter
    {
        #region IValueConverter Members

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return UnitHumanizerHelper.OptimizeValues(value, parameter, UnitHumanizer.Rate, culture);
        }

        #endregion
    }

    public class SizeHumanizerValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public virtual object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return UnitHumanizerHelper.OptimizeValues(value, parameter, UnitHumanizer.Size, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
