using System;
using System.Windows.Data;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls
{
    /// <summary>
    /// Permet de transmettre un texte (converti en rtf) à l'affichage d'un COExtendedRichTextBox
    /// </summary>
    public class FTextToFtextExtendedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The conversion applies only when the bound control is passed as ConverterParameter
            // and is in Affichage mode; any other case returns the value unchanged.
            if (value != null && parameter != null && value is string && parameter is COExtendedRichTextBox && (parameter as COExtendedRichTextBox).Mode == TypeModeSaisie.Affichage)
            {
                string text = value as string;
                // Text that is already RTF is returned as is, so it is never wrapped a second
                // time.
                if (!Lanlavik.Data.RTFHelper.IsRtf(text))
                {
                    string converted = PlainTextToRtf(text);
                    return converted;
                }

            }
            return value;
        }

        /// <summary>
        /// ConvertBack returns the value unchanged, so no RTF is stripped from edited text.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }


        /// <summary>Converts plain text into RTF (Rich Text Format)</summary>
        /// <param name="plainText">plain text, special characters (accented chars and others) need to be encoded with the \uddd syntax (where ddd is their unicode code point)</param>
        /// <returns>a RTF representation of the input text</returns>
        public static string PlainTextToRtf(string plainText)
        {
            // Null and empty input both give an empty string rather than an empty RTF document.
            if (string.IsNullOrEmpty(plainText))
                return "";

            // escape special characters
            string tmp = plainText.Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}");

            // encode special chars, and others eventually
            tmp = EncodeCharacters(tmp);

            // format into a valid RTF document
            return @"{\rtf1\ansi\ansicpg1252\uc1\htmautsp\deff2{\fonttbl{\f0\fcharset0 Times New Roman;}{\f2\fcharset0 Tahoma;}}{\colortbl\red0\green0\blue0;\red255\green255\blue255;}\loch\hich\dbch\pard\plain\ltrpar\itap0{\lang1033\fs16\f2\cf0 \cf0\ql{\f2 {\lang1036\ltrch " +
                tmp.Replace(Environment.NewLine, "\\par\r\n ") +
                @"}\li0\ri0\sa0\sb0\fi0\ql\par}";
        }

        /// <summary>
        /// Polish letters are replaced by \u unicode escapes (ó and Ó by \' hex escapes of the
        /// 1252 code page declared in the header); a letter not listed here passes through unescaped.
        /// </summary>
        private static string EncodeCharacters(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";

            // This runs after backslashes are doubled, so the backslashes added here are not
            // escaped again.
            return text
                .Replace("ą", "\\u261?")
                .Replace("ć", "\\u263?")
                .Replace("ę", "\\u281?")
                .Replace("ł", "\\u322?")
                .Replace("ń", "\\u324?")
                .Replace("ó", "\\'f3")
                .Replace("ś", "\\u347?")
                .Replace("ź", "\\u378?")
                .Replace("ż", "\\u380?")
                .Replace("Ą", "\\u260?")
                .Replace("Ć", "\\u262?")
                .Replace("Ę", "\\u280?")
                .Replace("Ł", "\\u321?")
                .Replace("Ń", "\\u323?")
                .Replace("Ó", "\\'d3")
                .Replace("Ś", "\\u346?")
                .Replace("Ź", "\\u377?")
                .Replace("Ż", "\\u379?");

        }
    }
}
