using System;
using System.Globalization;

namespace Lanlavik
{
    /// <summary>
    /// 	<para>Manages the string format regarding time-labelled indicator (use of input validation control for instance).</para>
    /// </summary>
    /// <example>
    ///  <code>
    /// // Initialize line chart.
    ///string id, formatText;
    ///DateTime start, end;
    ///Double min, max;
    ///LineChartIndicator indicator;
    ///indicator = new LineChartIndicator(id, start, end, formatText, min, max);
    ///
    ///// Create input validation section.
    ///InputValidation.Chapters.NumericSection section;
    ///section = new InputValidation.Chapters.NumericSection();
    ///            
    ///// Formats the input validation control.
    ///StringFormatHelper.FormatTimeIndicatorSectionFormat(section, indicator);
    ///  </code>
    /// </example>
    public static class StringFormatHelper
    {

        #region Public methods

        /// <summary>
        /// Gets a string compliant with the desired format from a number of minutes.
        /// </summary>
        public static string GetFormatedStringFromMinutes(decimal? minutes, string formatText)
        {
            if (!minutes.HasValue)
                return null;

            return GetFormatedStringFromMinutes((decimal)minutes, formatText);
        }

        /// <summary>
        /// Gets a string compliant with the desired format from a number of minutes
        /// </summary>
        /// <returns>A string</returns>
        public static string GetFormatedStringFromMinutes(decimal minutes, string formatText)
        {
            int imputedMinutes, hour, minute;
            // Math.Round on decimal rounds halves to even: 90.5 gives 90, and 91.5 gives 92.
            imputedMinutes = (int)System.Math.Round(minutes, 0);
            string format;

            hour = imputedMinutes / 60;
            minute = imputedMinutes % 60;
            // The hour width comes from the format, but the separator written is always ':'. The
            // hour width is a minimum: with "00.00", 125.6 minutes gives "02:06" and 6000 minutes
            // gives "100:00".
            format = "{0:" + new string('0', GetNumberOfHourDigitsFromFormatText(formatText)) + "}:{1:" + new string('0', 2) + "}";

            return string.Format(CultureInfo.InvariantCulture, format, hour, minute);
        }

        /// <summary>
        /// Gets the number of characters of the first part (hour) of a formated string.
        /// </summary>
        /// <param name="formatText">The format.</param>
        /// <returns>1 or 2.</returns>
        public static int GetNumberOfHourDigitsFromFormatText(string formatText)
        {
            int nbDigits = GetNumberOfDigitsFromFormatText(formatText, 0, StringHelper.TimeSeparatorDot);
            return nbDigits;
        }

        /// <summary>
        /// Gets the number of characters of the second part (minute) of a formated string.
        /// </summary>
        /// <param name="formatText">The format.</param>
        /// <returns>1 or 2.</returns>
        public static int GetNumberOfMinuteDigitsFromFormatText(string formatText)
        {
            int nbDigits = GetNumberOfDigitsFromFormatText(formatText, 1, StringHelper.TimeSeparatorDot);
            return nbDigits;
        }

        /// <summary>
        /// Gets the number of characters of the part(hour or minute) of a formated string.
        /// </summary>
        /// <param name="formatText">The format.</param>
        /// <param name="index">The index of the part (0 = hour, 1 = minute)</param>
        /// <returns>1 or 2.</returns>
        public static int GetNumberOfDigitsFromFormatText(string formatText, int index, char separator)
        {
            if (formatText is null)
            {
                throw new ArgumentNullException(nameof(formatText));
            }

            int nbDigits;
            // Asking for index 1 of a format with no separator throws IndexOutOfRangeException.
            var groups = formatText.Split(new char[] { separator });
            string formattingText = groups[index];

            // Both '0' and '#' count as digit placeholders, wherever they appear in the group.
            nbDigits = CountFormattingDigits(formattingText, new char[] { '0', '#' });

            return nbDigits;
        }

        /// <summary>
        /// Gets the max minutes from mask
        /// </summary>
        /// <param name="formatText">The mask.</param>
        public static decimal GetMaxMinutesFromMask(string formatText)
        {
            int hourMaxValue;
            decimal numeriquePosition = GetNumberOfHourDigitsFromFormatText(formatText);
            // Example: "00.00" has 2 hour digits, so the maximum is 60 × 100 − 1 = 5999 minutes.
            hourMaxValue = (int)System.Math.Pow(10, (int)numeriquePosition);
            return ((60 * hourMaxValue) - 1);
        }

        /// <summary>
        /// Parses a textbox time text.
        /// </summary>
        /// <param name="text">The time text.</param>
        /// <param name="formatText">The format.</param>
        /// <returns>
        /// The number of minutes if conversion has been successfull, otherwise negative value.
        /// </returns>
        public static decimal? ParseTimeText(string text, string formatText)
        {
            // -1 signals a parse failure; null is returned only for null or empty text.
            int minValue = -1;
            try
            {
                if (string.IsNullOrEmpty(text))
                    return null;

                {
                    if (text != null && !string.IsNullOrEmpty(formatText))
                    {
                        int iMinute = 0;
                        int iHour = 0;
                        string[] splittedTime;

                        // Text containing the colon separator is split on it, otherwise on
                        // StringHelper.TimeSeparatorDot, so either separator is accepted whatever
                        // the format uses.
                        if (text.Contains(StringHelper.TimeSeparatorColon.ToString()))
                            splittedTime = text.Split(new char[] { StringHelper.TimeSeparatorColon });
                        else
                            splittedTime = text.Split(new char[] { StringHelper.TimeSeparatorDot });

                        if (splittedTime.Length > 2)
                            return minValue;

                        if (splittedTime.Length > 0)
                        {
                            // Parts longer than the format's digit count are rejected.
                            if (splittedTime[0].Length > GetNumberOfHourDigitsFromFormatText(formatText))
                                return minValue;
                            // PadLeft(1) turns an empty hour part, as in ".30", into "0".
                            iHour = Convert.ToInt32(splittedTime[0].PadLeft(1, '0'), CultureInfo.InvariantCulture);
                        }

                        if (splittedTime.Length > 1)
                        {
                            if (splittedTime[1].Length > GetNumberOfMinuteDigitsFromFormatText(formatText))
                                return minValue;
                            // The minute part is padded on the right, so "1.3" reads as 1 h 30 min
                            // = 90 minutes, not 1 h 3 min.
                            iMinute = Convert.ToInt32(splittedTime[1].PadRight(2, '0'), CultureInfo.InvariantCulture);
                        }

                        if (iMinute < 60)
                        {
                            if (iMinute < 0 && iHour == 0)
                                iHour = 24;
                            decimal time = iMinute + iHour * 60;
                            // A total above the mask's maximum falls through to -1.
                            if (time <= GetMaxMinutesFromMask(formatText))
                            {
                                return time;
                            }
                        }
                    }
                }
                return minValue;
            }
            catch
            {
                // Conversion errors such as non-digit text, and errors from reading the format,
                // end here as -1.
                return minValue;
            }
        }

        #endregion

        #region Internal and private methods

        internal static int CountFormattingDigits(string FormatString, char[] formattingChars)
        {
            int n = 0;
            foreach (char c in FormatString.ToCharArray())
                foreach (char fc in formattingChars)
                    if (c == fc) n++;
            return n;
        }

        #endregion

        /// <summary>
        /// The default time format text.
        /// </summary>
        public static readonly string DefaultTimeFormatText = "00.00";
    }
}
