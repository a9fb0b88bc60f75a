/*
 * Converts between the date value held by a binding source and the DateTime a date picker shows,
 * guided by two settings fixed at construction. A DatePickerMode chooses local, UTC or unchanged
 * clock values, and a DatePickerOffsetMode says whether the source side carries a DateTimeOffset.
 * Convert passes DateTime values through untouched and reduces a DateTimeOffset to a DateTime.
 * ConvertBack tags the picked DateTime with a Kind and, when offsets are wanted, wraps it in a
 * DateTimeOffset.
 */
namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    internal class DateTimeModeConverter : IValueConverter
    {
        readonly DatePickerMode _mode;
        readonly DatePickerOffsetMode _offsetMode;

        public DateTimeModeConverter(DatePickerMode mode, DatePickerOffsetMode offsetMode)
        {
            _mode = mode;
            _offsetMode = offsetMode;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Requires.NotNull(value, "value");

            // An exact type test, so a DateTime source skips both modes; any other non-DateTime
            // value reaches the DateTimeOffset cast.
            if (value.GetType() == typeof(DateTime))
            {
                return value;
            }

            var dateOffset = (DateTimeOffset)value;
            if (_offsetMode == DatePickerOffsetMode.WithoutOffset)
            {
                return dateOffset.DateTime;
            }
            // Example: a value at 10:00 with offset +02:00 gives 08:00 in Utc mode, and 10:00 when
            // offsets are ignored or the mode is None.
            switch (_mode)
            {
            case DatePickerMode.Local:
                return dateOffset.LocalDateTime;
            case DatePickerMode.Utc:
                return dateOffset.UtcDateTime;
            }

            return dateOffset.DateTime;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var dateTime = (DateTime)value;
            switch (_mode)
            {
            case DatePickerMode.None:
                break;
            case DatePickerMode.Local:
                // Only the Kind is replaced; the ticks, and so the clock time, stay as picked.
                dateTime = new DateTime(dateTime.Ticks, DateTimeKind.Local);
                break;
            case DatePickerMode.Utc:
                dateTime = new DateTime(dateTime.Ticks, DateTimeKind.Utc);
                break;
            default:
                dateTime = new DateTime(dateTime.Ticks, DateTimeKind.Unspecified);
                break;
            }
            if (_offsetMode == DatePickerOffsetMode.WithOffset)
            {
                // The DateTime to DateTimeOffset conversion uses a zero offset for Utc Kind and
                // the machine's local offset for Local or Unspecified.
                var dateOffset = (DateTimeOffset)dateTime;
                return dateOffset;
            }
            return dateTime;
        }
    }
}
