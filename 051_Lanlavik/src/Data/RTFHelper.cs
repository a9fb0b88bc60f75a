/*
 * Converts RTF text to plain text in one pass, scanning character by character and keeping
 * per-group state on a stack. An opening brace saves the current state and continues on a copy,
 * and the closing brace restores the saved one. Control words either change state (skipped
 * destinations, code page, Unicode fallback count) or emit text through a table of special
 * characters. Hex escapes are decoded with the current code page. Both public converters share
 * this scanner and differ only in whether line breaks are kept, while RestoreParagraph rewrites
 * the RTF source itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Lanlavik.Data
{
    /// <summary>
    /// Textes au format RTF : reconnaissance, texte brut (sur une ligne, ou avec ses fins de ligne) et
    /// paragraphes rétablis.
    /// </summary>
    public static class RTFHelper
    {
        /// <summary>
        /// Destinations dont le contenu n'est pas du texte du document.
        /// </summary>
        private static readonly HashSet<string> _ignoredDestinations = new HashSet<string>(StringComparer.Ordinal)
        {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "object", "header", "headerl", "headerr", "headerf",
            "footer", "footerl", "footerr", "footerf", "fldinst", "themedata", "colorschememapping", "latentstyles",
            "datastore", "xmlnstbl", "listtable", "listoverridetable", "rsidtbl", "generator", "filetbl", "revtbl",
            "pgdsctbl", "mmathPr", "listtext", "pntext", "pntxta", "pntxtb", "bkmkstart", "bkmkend", "field"
        };

        /// <summary>
        /// Vrai si le texte est au format RTF.
        /// </summary>
        public static bool IsRtf(string text)
        {
            // Leading whitespace is allowed before the header, a null text is not RTF, and the
            // ordinal comparison means the header must be in lower case.
            return text != null && text.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal);
        }

        /// <summary>
        /// Texte brut d'un texte RTF, ses lignes jointes par un espace ; un texte qui n'est pas RTF est rendu tel quel.
        /// </summary>
        public static string RTFToText(this string rtf)
        {
            if (!IsRtf(rtf))
            {
                return rtf;
            }
            // Example: "{\rtf1 a\par b}" converts to "a", a line break, then "b"; splitting on the
            // break and joining with a space gives "a b", and TrimEnd removes the trailing space
            // that a final \par would leave.
            string[] lines = ConvertToText(rtf).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            return string.Join(" ", lines).TrimEnd();
        }

        /// <summary>
        /// Texte brut d'un texte RTF, avec ses fins de ligne ; un texte qui n'est pas RTF est rendu tel quel.
        /// </summary>
        public static string RTFToTextWithLineTags(this string rtf)
        {
            if (!IsRtf(rtf))
            {
                return rtf;
            }
            // Same scanner as RTFToText, but \par, \line, \sect, \page and a backslash before a
            // line break stay as Environment.NewLine.
            return ConvertToText(rtf);
        }

        /// <summary>
        /// Rétablit en paragraphes les sauts de ligne d'un texte RTF (un paragraphe par ligne).
        /// </summary>
        public static string RestoreParagraph(string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
            {
                return rtf;
            }
            // The lookbehind leaves an escaped backslash followed by the letters "line" alone, and
            // the lookahead keeps a longer word such as \linex from matching; a space or digit
            // after \line is left in place.
            return Regex.Replace(rtf, @"(?<!\\)\\line(?![a-zA-Z])", @"\par");
        }

        /// <summary>
        /// Formatting state scoped to one brace group; a nested group starts from a copy of its
        /// parent's state, so changes made inside it vanish at its closing brace.
        /// </summary>
        private sealed class GroupState
        {
            /// <summary>
            /// Set by a skipped destination or by \*; while true, nothing from this group or its
            /// nested groups is emitted.
            /// </summary>
            public bool Ignorable;
            public int UnicodeSkip = 1;

            public GroupState Copy()
            {
                return new GroupState { Ignorable = Ignorable, UnicodeSkip = UnicodeSkip };
            }
        }

        private static string ConvertToText(string rtf)
        {
            StringBuilder text = new StringBuilder();
            Stack<GroupState> groups = new Stack<GroupState>();
            GroupState state = new GroupState();
            // Code page for \'hh escapes: 1252 until an \ansicpg word chooses another, and unlike
            // GroupState this choice is not undone at a closing brace.
            Encoding encoding = GetEncoding(1252);
            int charsToSkip = 0;
            int i = 0;

            while (i < rtf.Length)
            {
                char c = rtf[i];
                if (c == '{')
                {
                    // Push the state as it was and continue with a copy; the matching closing
                    // brace pops it back.
                    groups.Push(state);
                    state = state.Copy();
                    charsToSkip = 0;
                    i++;
                }
                else if (c == '}')
                {
                    // An unmatched closing brace is ignored and the current state is kept.
                    if (groups.Count > 0)
                    {
                        state = groups.Pop();
                    }
                    charsToSkip = 0;
                    i++;
                }
                else if (c == '\\' && i + 1 < rtf.Length)
                {
                    char next = rtf[i + 1];
                    if (char.IsLetter(next))
                    {
                        // Control word: read its letters, then an optional minus sign and digits
                        // as its parameter.
                        int start = i + 1;
                        int end = start;
                        while (end < rtf.Length && char.IsLetter(rtf[end]))
                        {
                            end++;
                        }
                        string word = rtf.Substring(start, end - start);
                        int paramStart = end;
                        if (end < rtf.Length && rtf[end] == '-')
                        {
                            end++;
                        }
                        while (end < rtf.Length && char.IsDigit(rtf[end]))
                        {
                            end++;
                        }
                        int? parameter = null;
                        int value;
                        if (end > paramStart && int.TryParse(rtf.Substring(paramStart, end - paramStart), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
                        {
                            parameter = value;
                        }
                        // One space after a control word is its delimiter, not text.
                        if (end < rtf.Length && rtf[end] == ' ')
                        {
                            end++;
                        }
                        i = end;

                        if (_ignoredDestinations.Contains(word))
                        {
                            state.Ignorable = true;
                        }
                        else if (word == "ansicpg" && parameter.HasValue)
                        {
                            encoding = GetEncoding(parameter.Value);
                        }
                        else if (word == "uc" && parameter.HasValue)
                        {
                            state.UnicodeSkip = parameter.Value;
                        }
                        else if (!state.Ignorable)
                        {
                            if (word == "u" && parameter.HasValue)
                            {
                                int code = parameter.Value < 0 ? parameter.Value + 65536 : parameter.Value;
                                text.Append((char)code);
                                // The next UnicodeSkip characters are the fallback for non-Unicode
                                // readers and are dropped by AppendChar or by the hex branch.
                                charsToSkip = state.UnicodeSkip;
                            }
                            else
                            {
                                // Control words not in the table, such as \b or \fs24, produce no
                                // text.
                                string special = SpecialCharacter(word);
                                if (special != null)
                                {
                                    text.Append(special);
                                }
                            }
                        }
                    }
                    else if (next == '*')
                    {
                        // \* marks the rest of the group as a destination to skip.
                        state.Ignorable = true;
                        i += 2;
                    }
                    else if (next == '\'' && i + 3 < rtf.Length)
                    {
                        int code;
                        // Hex escape \'hh: two hex digits give one byte, decoded with the current
                        // code page; while a skip is pending it counts as one fallback character
                        // instead.
                        if (int.TryParse(rtf.Substring(i + 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
                        {
                            if (charsToSkip > 0)
                            {
                                charsToSkip--;
                            }
                            else if (!state.Ignorable)
                            {
                                text.Append(encoding.GetString(new[] { (byte)code }));
                            }
                        }
                        // Four characters are consumed even when the digits are not hex, so the
                        // scan always moves forward.
                        i += 4;
                    }
                    else
                    {
                        if (!state.Ignorable)
                        {
                            // Control symbols: escaped braces and backslash are literal, \~
                            // becomes a plain space, \_ a hyphen, and a backslash before a line
                            // break a paragraph break; any other symbol is dropped.
                            switch (next)
                            {
                                case '\\':
                                case '{':
                                case '}':
                                    AppendChar(text, next, ref charsToSkip);
                                    break;
                                case '~':
                                    AppendChar(text, ' ', ref charsToSkip);
                                    break;
                                case '_':
                                    AppendChar(text, '-', ref charsToSkip);
                                    break;
                                case '\r':
                                case '\n':
                                    text.Append(Environment.NewLine);
                                    break;
                            }
                        }
                        i += 2;
                    }
                }
                else
                {
                    // Raw line breaks in RTF source are file layout, not text, and are skipped; a
                    // backslash that is the very last character also lands here and is emitted.
                    if (c != '\r' && c != '\n' && !state.Ignorable)
                    {
                        AppendChar(text, c, ref charsToSkip);
                    }
                    i++;
                }
            }
            return text.ToString();
        }

        private static void AppendChar(StringBuilder text, char c, ref int charsToSkip)
        {
            if (charsToSkip > 0)
            {
                charsToSkip--;
            }
            else
            {
                text.Append(c);
            }
        }

        /// <summary>
        /// Maps text-producing control words to their characters; null means the word produces
        /// nothing.
        /// </summary>
        private static string SpecialCharacter(string word)
        {
            switch (word)
            {
                case "par":
                case "line":
                case "sect":
                case "page":
                    return Environment.NewLine;
                case "tab":
                    return "\t";
                case "emdash":
                    return "\u2014";
                case "endash":
                    return "\u2013";
                case "bullet":
                    return "\u2022";
                case "lquote":
                    return "\u2018";
                case "rquote":
                    return "\u2019";
                case "ldblquote":
                    return "\u201C";
                case "rdblquote":
                    return "\u201D";
                case "emspace":
                case "enspace":
                case "qmspace":
                    return " ";
                default:
                    return null;
            }
        }

        /// <summary>
        /// An unknown or unsupported code page falls back to Encoding.Default instead of failing
        /// the conversion.
        /// </summary>
        private static Encoding GetEncoding(int codePage)
        {
            try
            {
                return Encoding.GetEncoding(codePage);
            }
            catch (ArgumentException)
            {
                return Encoding.Default;
            }
            catch (NotSupportedException)
            {
                return Encoding.Default;
            }
        }
    }
}
