/*
 * Turns a value or a text into display text for a chosen TextType, and fits the decimal part of
 * number strings to a format. BuildFormatedText takes the TextType from an ExtendedTextBlock or
 * ExtendedTextBox target, then from the bound source type, and then from the value's runtime type.
 * It parses the text for that type and applies formatText as a composite format when a provider is
 * given, or as a type format string when none is. GetAPart splits number strings on the current
 * culture's decimal separator, and TruncDecimal, DecimalPadRight and FormatDecimalPart build on it
 * to pad or cut decimals.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Data.Internal
{
    internal static class VisualStringFormatHelper
    {
        /// <summary>
        /// Retourne le TextType correspondant à la valeur
        /// </summary>
        internal static TextType GetTextType(object value)
        {
            // value must not be null, because GetType is called on it directly.
            return GetTextType(value.GetType());
        }

        /// <summary>
        /// Retourne le TextType correspondant au type de propriété
        /// </summary>
        internal static TextType GetTextType(BindingExpression bindingExpression)
        {
            // The type comes from the binding's source, as BindingHelper.GetSourceType reports it,
            // not from the current value.
            return GetTextType(BindingHelper.GetSourceType(bindingExpression));
        }

        /// <summary>
        /// Retourne le TextType correspondant au type de propriété
        /// </summary>
        internal static TextType GetTextType(Type propertyType)
        {
            TextType textType = TextType.Default;

            if (propertyType != null)
            {
                // Nullable<T> is unwrapped to T, so int? maps to Integer just like int.
                if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                {
                    System.ComponentModel.NullableConverter nullableConverter = new System.ComponentModel.NullableConverter(propertyType);
                    propertyType = nullableConverter.UnderlyingType;
                }

                // Matching is by simple type name only. Types not listed, such as Int64, Byte or
                // Boolean, stay Default, and Time is never returned from this method.
                switch (propertyType.Name)
                {
                    case "String":
                        textType = TextType.String;
                        break;
                    case "Decimal":
                        textType = TextType.Decimal;
                        break;
                    case "Single":
                    case "Double":
                        textType = TextType.Double;
                        break;
                    case "Int16":
                    case "Int32":
                        textType = TextType.Integer;
                        break;
                    case "DateTime":
                        textType = TextType.Date;
                        break;
                }
            }
            else
            {
                textType = TextType.Default;
            }
            return textType;
        }

        /// <summary>
        /// Integer, Double and Decimal are right-aligned, and every other TextType is left-aligned.
        /// </summary>
        internal static TextAlignment GetTextTypeAlignement(TextType textType)
        {
            TextAlignment alignment = TextAlignment.Left;

            switch (textType)
            {
                case TextType.Integer:
                case TextType.Double:
                case TextType.Decimal:
                    alignment = TextAlignment.Right;
                    break;
            }

            return alignment;
        }
        internal static string BuildFormatedText(object value, string formatText, DependencyObject targetObject, DependencyProperty targetProperty)
        {
            return BuildFormatedText(value, formatText, null, targetObject, targetProperty);
        }

        /// <summary>
        /// An explicit TextType on an ExtendedTextBlock or ExtendedTextBox takes precedence. Only
        /// when it is Default is the type worked out from the binding or from the value.
        /// </summary>
        internal static string BuildFormatedText(object value, string formatText, IFormatProvider formatProvider,
            DependencyObject targetObject, DependencyProperty targetProperty)
        {
            TextType textType = TextType.Default;
            // le TextType est la propriété de la target si c'est un ExtendedTextBlock
            if (targetObject != null)
            {
                ExtendedTextBlock textBlock = targetObject as ExtendedTextBlock;
                if (textBlock != null)
                {
                    textType = textBlock.TextType;
                }
                else
                {
                    ExtendedTextBox textBox = targetObject as ExtendedTextBox;
                    if (textBox != null)
                    {
                        textType = textBox.TextType;
                    }
                }
            }
            // When both target and property are given but the property has no binding expression,
            // textType stays Default and the value's type is not used.
            if (textType == TextType.Default)
            {
                // déduction du TextType en fonction de la binding de la targetProperty
                if (targetObject != null && targetProperty != null)
                {
                    BindingExpression bindingExpression = BindingOperations.GetBindingExpression(targetObject, targetProperty);
                    if (bindingExpression != null)
                    {
                        textType = GetTextType(bindingExpression);
                    }
                }
                else
                {
                    // déduction du TextType en fonction du type du champ value
                    textType = GetTextType(value);
                }
            }
            // value must not be null, because ToString is called on it. The text form is what gets
            // parsed again below.
            return BuildFormatedText(value.ToString(), formatText, formatProvider, textType);
        }

        /// <summary>
        /// Tentative d'affichage du texte text au format formatText, selon le type textType
        /// </summary>
        internal static string BuildFormatedText(string text, string formatText, TextType textType)
        {
            return BuildFormatedText(text, formatText, null, textType);
        }

        internal static string BuildFormatedText(string text, string formatText, IFormatProvider formatProvider, TextType textType)
        {
            // Empty text or an empty format returns the text unchanged, as does a format equal to
            // the string form of DependencyProperty.UnsetValue.
            if (string.IsNullOrEmpty(formatText) || string.IsNullOrEmpty(text))
            {
                return text;
            }
            if (string.Equals(formatText, DependencyProperty.UnsetValue.ToString(), StringComparison.Ordinal))
            {
                return text;
            }
            string textIntermediaire = text;
            switch (textType)
            {
                case TextType.Default:
                case TextType.String:
                    // With a provider, formatText is a composite format applied to the text.
                    if (formatProvider != null)
                    {
                        textIntermediaire = string.Format(formatProvider, formatText, textIntermediaire);
                    }
                    else
                    {
                        // With a null provider the current culture is used. A format with no
                        // placeholder returns itself, and that result is turned into an empty
                        // string. For example, "{0} kg" with "5" gives "5 kg", while a plain "abc"
                        // gives "".
                        string result = string.Format(formatProvider, formatText, textIntermediaire);
                        textIntermediaire = string.Equals(result, formatText, StringComparison.Ordinal) ? string.Empty : result;
                    }
                    break;
                case TextType.Date:
                    DateTime date;
                    // TryParse uses the current culture. Text that does not parse as a date is
                    // returned unchanged.
                    if (DateTime.TryParse(textIntermediaire, out date))
                    {
                        // The result is discarded; the text is read with the current culture, as
                        // TryParse did.
                        Convert.ToDateTime(textIntermediaire, CultureInfo.CurrentCulture);
                        if (formatProvider != null)
                        {
                            // With a provider, formatText is a composite format such as "{0:d}"
                            // applied to the date itself, so any date specifier inside it uses
                            // the provider's culture.
                            textIntermediaire = string.Format(
                                formatProvider,
                                formatText,
                                date);
                        }
                        else
                        {
                            // Without a provider, formatText is a date format string used with the
                            // current culture. For example, "dd/MM/yyyy" applied to the first of
                            // March 2020 gives "01/03/2020".
                            textIntermediaire = date.ToString(formatText, formatProvider);
                        }
                    }
                    break;
                case TextType.Double:
                    // A lone "-" or "+" is kept as it is and is not parsed.
                    if (!string.Equals(textIntermediaire, "-", StringComparison.Ordinal)
                        && !string.Equals(textIntermediaire, "+", StringComparison.Ordinal))
                    {
                        double dValue;
                        // Text containing "E" is left unformatted, as is text that does not parse
                        // with the current culture.
                        if (!textIntermediaire.Contains("E") && double.TryParse(textIntermediaire, out dValue))
                        {
                            if (formatProvider != null)
                            {
                                // The number is passed already converted to text with the
                                // provider, so formatText adds its literal parts around that text.
                                // For example, "{0} kg" with 12.5 under an invariant provider
                                // gives "12.5 kg".
                                textIntermediaire = string.Format(formatProvider, formatText, dValue.ToString(formatProvider));
                            }
                            else
                            {
                                // Without a provider, formatText is a numeric format string. For
                                // example, "0.00" applied to "3.14159" gives "3.14" under a
                                // culture that uses "." as its decimal separator.
                                textIntermediaire = dValue.ToString(formatText, formatProvider);
                            }
                        }
                    }
                    break;
                case TextType.Integer:
                    if (!string.Equals(textIntermediaire, "-", StringComparison.Ordinal)
                        && !string.Equals(textIntermediaire, "+", StringComparison.Ordinal))
                    {
                        int iValue;
                        // Only values within the Int32 range parse. Anything else, including
                        // decimals, is returned unchanged.
                        if (int.TryParse(textIntermediaire, out iValue))
                        {
                            if (formatProvider != null)
                            {
                                textIntermediaire = string.Format(formatProvider, formatText, iValue.ToString(formatProvider));
                            }
                            else
                            {
                                textIntermediaire = iValue.ToString(formatText, formatProvider);
                            }
                        }
                    }
                    break;
                case TextType.Decimal:
                    if (!string.Equals(textIntermediaire, "-", StringComparison.Ordinal)
                        && !string.Equals(textIntermediaire, "+", StringComparison.Ordinal))
                    {
                        decimal dValue;
                        if (decimal.TryParse(textIntermediaire, out dValue))
                        {
                            if (formatProvider != null)
                            {
                                textIntermediaire = string.Format(formatProvider, formatText, dValue.ToString(formatProvider));
                            }
                            else
                            {
                                textIntermediaire = dValue.ToString(formatText, formatProvider);
                            }
                        }
                    }
                    break;
                case TextType.Time:
                    // The text and the full format go to ParseTimeText. Its result, together with
                    // formatText stripped of leading and trailing '#', goes to
                    // GetFormatedStringFromMinutes.
                    textIntermediaire = StringFormatHelper.GetFormatedStringFromMinutes(
                        StringFormatHelper.ParseTimeText(textIntermediaire, formatText), formatText.Trim(new char[] { '#' }));
                    break;
                default:
                    // Any TextType not handled above raises NotSupportedException, with the type
                    // and the text in the message.
                    throw new NotSupportedException(
                        string.Format(formatProvider,
                            "Formatting impossible, the TextType '{0}' was not defined : {1}.",
                            textType.ToString(),
                            textIntermediaire));
            }
            return textIntermediaire;
        }

        /// <summary>
        /// Splits on the characters of the current culture's decimal separator. Decimal returns the
        /// last piece and Integer the first. Text with no separator returns the whole text as
        /// Integer and an empty string as Decimal. For example, under a culture using ',' the text
        /// "123,45" gives "123" and "45".
        /// </summary>
        internal static string GetAPart(string dValue, DecimalPart part)
        {
            if (dValue.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                string[] array = dValue.Split(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray());
                if (part == DecimalPart.Decimal)
                {
                    return array[array.Length - 1];
                }
                else
                {
                    return array[0];
                }
            }
            else
            {
                if (part == DecimalPart.Integer)
                {
                    return dValue;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Tronque la partie décimale de la valeur : 
        /// </summary>
        internal static string TruncDecimal(int maxLengthFixedDecimal, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            // No decimals, or exactly maxLengthFixedDecimal of them, returns the value unchanged.
            // Otherwise Substring needs maxLengthFixedDecimal to be no larger than the decimal
            // length, which holds when FormatDecimalPart calls this method.
            string decimalValue = GetAPart(value, DecimalPart.Decimal);
            if (decimalValue.Length == 0 || decimalValue.Length == maxLengthFixedDecimal)
            {
                return value;
            }

            decimalValue = decimalValue.Substring(0, maxLengthFixedDecimal);
            // Rebuilds the value with the current culture's separator. For example, a maximum of 2
            // with "1,2345" gives "1,23".
            string returnValue = GetAPart(value, DecimalPart.Integer) + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + decimalValue;
            return returnValue;
        }

        /// <summary>
        /// Complete la partie décimales de la value en fonction du format SQL après le '.' : value.DecimalPartRightPad(format.LengthDecimalPart())
        /// </summary>
        internal static string FormatDecimalPart(string formatText, string value)
        {
            // Only a format containing StringHelper.DecimalSeparatorDot has a decimal part to
            // enforce. Without one, or with empty input, the value is returned unchanged.
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(formatText) || formatText.Contains(StringHelper.DecimalSeparatorDot) == false)
            {
                return value;
            }

            // retourne la partie décimale d'un format SQL  (123,4567).Afficher() -> "4567"
            string partieDecimale = formatText.Split(StringHelper.DecimalSeparatorDot).Last();

            // retourne le nombre de décimales obligatoires : "000,00####" -> "00"
            int minimum = StringFormatHelper.CountFormattingDigits(partieDecimale, new char[] { '0' });

            // retourne tous les décimales

            int maximum = StringFormatHelper.CountFormattingDigits(partieDecimale, new char[] { '0', '#' });

            // The value is split on the current culture's separator, whereas the format is split
            // on StringHelper.DecimalSeparatorDot. For example, with a format decimal part "00##"
            // the minimum is 2 and the maximum is 4, so "1,5" is padded to "1,50", "1,23456" is
            // cut to "1,2345", and "1,234" is kept as it is.
            string decimalPart = GetAPart(value, DecimalPart.Decimal);
            if (decimalPart.Length < minimum)
            {
                // padding right avec des 0
                return DecimalPadRight(minimum, value);
            }
            else if (decimalPart.Length > maximum)
            {
                // tronque
                return TruncDecimal(maximum, value);
            }
            else
            {
                return value;
            }
        }

        internal static string DecimalPadRight(int DecimalPartLength, string Value)
        {
            if (string.IsNullOrEmpty(Value))
            {
                return Value;
            }

            string returnValue = Value;
            // A value with no decimals gets a separator first, so padding goes after it. For
            // example, "12" with 2 becomes "12," and then "12,00", with the total length being the
            // integer length + 1 + DecimalPartLength.
            if (GetAPart(Value, DecimalPart.Decimal).Length == 0 && DecimalPartLength > 0)
            {
                returnValue += CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            }
            returnValue = returnValue.PadRight(GetAPart(Value, DecimalPart.Integer).Length + 1 + DecimalPartLength, '0');

            return returnValue;
        }

        /// <summary>
        /// Tells GetAPart which side of the decimal separator to return.
        /// </summary>
        internal enum DecimalPart
        {
            Integer = 0,
            Decimal = 1
        }
    }
}
