// Stand-in for the RTF tree library (NRtfTree: RtfTree, RtfMerger) that the suite carried under
// Lanlavik.Data.Internal.Core and that no package registry serves: one element of an RTF text (a group
// opening or closing, a control word with its parameter, a control symbol, or plain text), with the
// reading and writing of a whole text.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Lanlavik.Data.Internal.Core
{
    internal sealed class RtfToken
    {
        public RtfTokenKind Kind;
        public string Name;
        public bool HasParameter;
        public int Parameter;

        public RtfToken Clone()
        {
            return (RtfToken)MemberwiseClone();
        }

        public bool IsKeyword(string name)
        {
            return Kind == RtfTokenKind.Keyword && Name == name;
        }

        public static List<RtfToken> Parse(string text)
        {
            List<RtfToken> tokens = new List<RtfToken>();
            StringBuilder plain = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '{' || c == '}' || c == '\\')
                {
                    FlushText(tokens, plain);
                }
                if (c == '{')
                {
                    tokens.Add(new RtfToken { Kind = RtfTokenKind.GroupStart });
                    i++;
                }
                else if (c == '}')
                {
                    tokens.Add(new RtfToken { Kind = RtfTokenKind.GroupEnd });
                    i++;
                }
                else if (c == '\\' && i + 1 < text.Length && char.IsLetter(text[i + 1]))
                {
                    int start = ++i;
                    while (i < text.Length && char.IsLetter(text[i]))
                    {
                        i++;
                    }
                    RtfToken keyword = new RtfToken { Kind = RtfTokenKind.Keyword, Name = text.Substring(start, i - start) };
                    int paramStart = i;
                    if (i < text.Length && text[i] == '-')
                    {
                        i++;
                    }
                    while (i < text.Length && char.IsDigit(text[i]))
                    {
                        i++;
                    }
                    if (i > paramStart && int.TryParse(text.Substring(paramStart, i - paramStart), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out keyword.Parameter))
                    {
                        keyword.HasParameter = true;
                    }
                    if (i < text.Length && text[i] == ' ')
                    {
                        i++;
                    }
                    tokens.Add(keyword);
                }
                else if (c == '\\' && i + 1 < text.Length)
                {
                    string name = text[i + 1] == '\'' && i + 3 < text.Length ? text.Substring(i + 1, 3) : text.Substring(i + 1, 1);
                    tokens.Add(new RtfToken { Kind = RtfTokenKind.Symbol, Name = name });
                    i += 1 + name.Length;
                }
                else
                {
                    if (c != '\r' && c != '\n')
                    {
                        plain.Append(c);
                    }
                    i++;
                }
            }
            FlushText(tokens, plain);
            return tokens;
        }

        public static string Write(IEnumerable<RtfToken> tokens)
        {
            StringBuilder builder = new StringBuilder();
            foreach (RtfToken token in tokens)
            {
                switch (token.Kind)
                {
                    case RtfTokenKind.GroupStart:
                        builder.Append('{');
                        break;
                    case RtfTokenKind.GroupEnd:
                        builder.Append('}');
                        break;
                    case RtfTokenKind.Keyword:
                        builder.Append('\\').Append(token.Name);
                        if (token.HasParameter)
                        {
                            builder.Append(token.Parameter.ToString(CultureInfo.InvariantCulture));
                        }
                        builder.Append(' ');
                        break;
                    case RtfTokenKind.Symbol:
                        builder.Append('\\').Append(token.Name);
                        break;
                    default:
                        builder.Append(token.Name);
                        break;
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Index de la fin (accolade fermante) du groupe ouvert en <paramref name="start"/>.
        /// </summary>
        public static int GroupEnd(IList<RtfToken> tokens, int start)
        {
            // The tokens stay a flat list in this stub, whereas NRtfTree reads a document into a
            // tree of group nodes, so the end of a group is found here by counting braces. A group
            // that is never closed gives the index of the last token.
            int depth = 0;
            for (int i = start; i < tokens.Count; i++)
            {
                if (tokens[i].Kind == RtfTokenKind.GroupStart)
                {
                    depth++;
                }
                else if (tokens[i].Kind == RtfTokenKind.GroupEnd && --depth == 0)
                {
                    return i;
                }
            }
            return tokens.Count - 1;
        }

        private static void FlushText(List<RtfToken> tokens, StringBuilder plain)
        {
            if (plain.Length > 0)
            {
                tokens.Add(new RtfToken { Kind = RtfTokenKind.Text, Name = plain.ToString() });
                plain.Clear();
            }
        }
    }
}
