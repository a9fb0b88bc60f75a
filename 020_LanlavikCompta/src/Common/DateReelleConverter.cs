/*
 * WPF converter that shows DateTime values as text, blank for the MinValue and MaxValue dates. It
 * parses text back into a date, turning null, empty or unparsable input into DateTime.MinValue.
 */
using System;
using System.Windows.Data;
using System.Globalization;
namespace Lanlavik.Compta.Common
{
    [ValueConversion(typeof(DateTime), typeof(string))]
    public class DateReelleConverter : IValueConverter
    {
        #region IValueConverter Membres

        /// <summary>
        /// Converti la date en vide si égale à min ou max
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;

            // A non-null value that is not a DateTime makes this unboxing throw
            // InvalidCastException.
            DateTime d = (DateTime)value;

            // Only the date part is compared, so any time on 31/12/9999 or 01/01/0001 is displayed
            // as blank.
            if (Lanlavik.DateHelper.IsEqualTo(d, DateTime.MinValue, DateComparisonType.DateOnly) || Lanlavik.DateHelper.IsEqualTo(d, DateTime.MaxValue, DateComparisonType.DateOnly))
                return "";
            else if (culture != null && !culture.Equals(CultureInfo.CurrentCulture))
            {
                // When the binding passes a culture other than the current one, the date is
                // formatted with that culture's general pattern.
                IFormattable iFormatable = d as IFormattable;
                if (iFormatable != null)
                    return iFormatable.ToString(null, culture);
                else
                    return d.ToString(culture);
            }
            else
                return d.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converti la date en min si vide
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // MinValue is the result for null, for non-string values (s is null) and for empty
            // text.
            DateTime d = DateTime.MinValue;
            if (value == null)
                return d;

            string s = value as string;
            if (!string.IsNullOrEmpty(s))
            {
                // The binding culture is used when given, otherwise the current culture; a failed
                // parse gives MinValue.
                if (DateTime.TryParse(s, culture ?? CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                    return d;
                else
                    d = DateTime.MinValue;
            }
            return d;
        }
        #endregion
    }
}
