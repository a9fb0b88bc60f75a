/*
 * Works out how many characters the integer and decimal parts of a number may take under a custom
 * numeric format. The format can hold up to three ';'-separated sections for positive, negative
 * and zero values. The constructors store the sections and a decimal value, taken parsed from text
 * or given directly, and then set the sign. FindAppropriateSection picks the section for that
 * sign, and the two MaxLength methods split it at StringHelper.DecimalSeparatorDot and pass '0'
 * and '#' to StringFormatHelper.CountFormattingDigits.
 */
using Lanlavik;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows
{
    internal class NumberFormatTextHelper
    {
        /// <summary>
        /// The format split on ';'; it holds one to three entries.
        /// </summary>
        private string[] _sections;
        private string _formatText = string.Empty;
        private string _text = string.Empty;
        /// <summary>
        /// decimal.MinValue stands for no value. It is set only by the constructors.
        /// </summary>
        private readonly decimal _value = decimal.MinValue;
        /// <summary>
        /// Defaults to Positive, and that default stays when the text constructor returns early.
        /// </summary>
        private ValueSign _sign = NumberFormatTextHelper.ValueSign.Positive;

        private NumberFormatTextHelper()
        {
        }

        public NumberFormatTextHelper(string format, string textValue)
        {
            if (format == null)
                throw new ArgumentNullException(nameof(format));
            if (textValue == null)
                throw new ArgumentNullException(nameof(textValue));
            this._formatText = format;
            this._text = textValue;
            this._sections = this._formatText.Split(';');
            if (this._sections.Length > 3 || this._sections.Length == 0)
                throw new ArgumentException("FormatText cannot contains more of three parts.");
            // Text that is only the culture's decimal separator, alone or after a leading '-' or
            // '+', is never parsed. For example "-," with separator ',' leaves the value unset and
            // the sign Positive.
            if (!this.IsNotOnlyDecimalSeparator() || !this.IsNotOnlySignWithDecimalSeparator())
                return;
            // Empty text skips parsing. Text that is not a number in the current culture makes
            // Decimal.Parse throw.
            if (this._value == decimal.MinValue && !string.IsNullOrEmpty(this._text))
                this._value = Decimal.Parse(this._text, CultureInfo.CurrentCulture);
            // The sign is set after the value, so the section choice follows the parsed number.
            this.DetermineValueSign();
        }

        public NumberFormatTextHelper(string format, Decimal? decimalValue)
        {
            if (format == null)
                throw new ArgumentNullException(nameof(format));
            this._formatText = format;
            // A null decimal leaves the decimal.MinValue marker in place.
            if (decimalValue.HasValue)
                this._value = decimalValue.Value;
            this._sections = this._formatText.Split(';');
            if (this._sections.Length > 3 || this._sections.Length == 0)
                throw new ArgumentException("FormatText cannot contains more of three parts.");
            this.DetermineValueSign();
        }

        private bool IsNotOnlyDecimalSeparator()
        {
            return !object.Equals(this._text, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        private bool IsNotOnlySignWithDecimalSeparator()
        {
            string textWithoutSign = this._text;
            if (!string.IsNullOrEmpty(this._text) && (this._text[0].Equals('-') || this._text[0].Equals('+')))
                textWithoutSign = this._text.Remove(0, 1);
            return !object.Equals(textWithoutSign, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        /// <summary>
        /// A value below 0 is Negative and exactly 0 is Zero, while anything else keeps Positive.
        /// An unset value is decimal.MinValue, which is below 0, so its sign is Negative.
        /// </summary>
        private void DetermineValueSign()
        {
            if (this._value < 0M)
            {
                this._sign = NumberFormatTextHelper.ValueSign.Negative;
            }
            else
            {
                if (!(this._value == 0M))
                    return;
                this._sign = NumberFormatTextHelper.ValueSign.Zero;
            }
        }

        /// <summary>
        /// Decimal.Truncate drops the fraction toward zero, so -12.7 gives -12.
        /// </summary>
        public Decimal IntegerPartValue
        {
            get
            {
                return Decimal.Truncate(this._value);
            }
        }

        public int MaxLengthIntegerPart()
        {
            string[] strArray = this.FindAppropriateSection().Split(StringHelper.DecimalSeparatorDot);
            string text = strArray[0];
            char[] chArray = new char[2] { '0', '#' };
            int num = StringFormatHelper.CountFormattingDigits(text, chArray);
            // A leading '-' or '+' in the text adds one character to the allowed integer length.
            if (!string.IsNullOrEmpty(this._text) && (this._text[0] == '-' || this._text[0] == '+'))
                ++num;
            return num;
        }

        public int MaxLengthDecimalPart()
        {
            char[] chArray = new char[2] { '0', '#' };
            string[] strArray = this.FindAppropriateSection().Split(StringHelper.DecimalSeparatorDot);
            int num = 0;
            // Only a section split into exactly two parts has a decimal part to count; otherwise
            // the result is 0.
            if (strArray.Length == 2)
                num = StringFormatHelper.CountFormattingDigits(strArray[1], chArray);
            return num;
        }

        /// <summary>
        /// This implements the choice among ';' sections. For "0.00;-0.0;zero", -5 selects "-0.0"
        /// and 0 selects "zero".
        /// </summary>
        internal string FindAppropriateSection()
        {
            if (this._sections.Length == 1)
                return this._sections[0];
            // With two sections, zero and positive values both use the first section.
            if (this._sections.Length == 2)
            {
                string section = this._sections[0];
                if (this._sign == NumberFormatTextHelper.ValueSign.Negative)
                    section = this._sections[1];
                return section;
            }
            switch (this._sign)
            {
                case NumberFormatTextHelper.ValueSign.Negative:
                    // An empty negative section, as in "0.00;;zero", falls back to the first
                    // section.
                    string str = this._sections[1];
                    if (string.IsNullOrEmpty(str))
                        str = this._sections[0];
                    return str;
                case NumberFormatTextHelper.ValueSign.Zero:
                    return this._sections[2];
                default:
                    return this._sections[0];
            }
        }

        /// <summary>
        /// Only "-" or "+" exactly returns true; null, "" and "-1" return false.
        /// </summary>
        public static bool TextIsJustASign(string text)
        {
            return object.Equals(text, "-") || object.Equals(text, "+");
        }

        private enum ValueSign
        {
            Positive,
            Negative,
            Zero,
        }
    }
}
