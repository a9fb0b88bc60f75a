/*
 * A value converter that turns a value into a boolean by comparing it with a configured "true"
 * value, and maps true back to that value. With no true value configured, Convert passes the value
 * through and ConvertBack only maps an empty string to null for Nullable targets.
 */
namespace Lanlavik.Windows.Data
{

using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

internal class BooleanTrueValueConverter : System.Windows.Data.IValueConverter
{
    private object _booleanTrueValue;
    public object BooleanTrueValue
    {
        get
        {
            return _booleanTrueValue;
        }
        set
        {
            _booleanTrueValue = value;
        }
    }

    object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        object result = value;

        if (_booleanTrueValue != null)
        {
            // The configured value is converted to the runtime type of the bound value before
            // comparing. For example, BooleanTrueValue "3" against an int 3 gives true. A null
            // value gives false, and a configured value that can't be converted makes ChangeType
            // throw.
            result = value != null ? value.Equals(Convert.ChangeType(BooleanTrueValue, value.GetType(), culture)) : false;
        }

        return result;
    }

    object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        object result = value;

        if (_booleanTrueValue != null)
        {
            // Only true is mapped back to BooleanTrueValue; false and non-bool values are returned
            // unchanged.
            if (value != null && value.GetType().IsAssignableFrom(typeof(bool)) && (((bool)value) == true))
            {
                result = BooleanTrueValue;
            }
        }
        else
        {
            // For nullable, allows to put null if the source is string.Empty and target null (for DateTime) in TwoWay binding
            bool isNullableAndSourceEmpty = value != null && value.Equals(string.Empty) &&
              targetType.IsGenericType && targetType.GetGenericTypeDefinition().Equals(typeof(Nullable<>));
            // A Nullable<DateTime> target fed "" by a text box receives null instead of the
            // string.
            if (isNullableAndSourceEmpty)
            {
                result = null;
            }
        }

        return result;
    }
}
}
