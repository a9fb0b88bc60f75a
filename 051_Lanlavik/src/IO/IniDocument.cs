/*
 * Reads INI text into an ordered collection of sections whose lines keep keys, values, blank lines
 * and comments. The file style fixed at construction decides which characters start a comment,
 * whether a comment may follow a value, and whether ':' also separates key from value. The path
 * and stream overloads only open a reader, with the default encoding and byte-order-mark
 * detection, and hand it to Load(TextReader), which does all the parsing. Each Load adds to the
 * sections already present, and a section header repeating an earlier name, in any case, replaces
 * that section.
 */
using System;
using System.IO;
using System.Text;

namespace Lanlavik.IO
{
    /// <summary>
    /// Fichier INI chargé en mémoire : sections <c>[nom]</c> et lignes <c>clé=valeur</c>, avec les
    /// commentaires selon le style du fichier (<see cref="IniFileType"/>).
    /// </summary>
    public class IniDocument
    {
        private readonly IniSectionCollection _sections = new IniSectionCollection();
        private readonly IniFileType _fileType;

        public IniDocument()
            : this(IniFileType.Standard)
        {
        }

        public IniDocument(IniFileType type)
        {
            _fileType = type;
        }

        /// <summary>
        /// Charge le fichier <paramref name="filePath"/>.
        /// </summary>
        public IniDocument(string filePath)
            : this(filePath, IniFileType.Standard)
        {
        }

        /// <summary>
        /// Charge le fichier <paramref name="filePath"/> du style <paramref name="type"/>.
        /// </summary>
        public IniDocument(string filePath, IniFileType type)
            : this(type)
        {
            // Chaining to this(type) first sets _fileType before Load reads it through
            // CommentChars and IndexOfDelimiter.
            Load(filePath);
        }

        /// <summary>
        /// Charge le contenu du flux <paramref name="stream"/>.
        /// </summary>
        public IniDocument(Stream stream)
            : this(IniFileType.Standard)
        {
            Load(stream);
        }

        /// <summary>
        /// Sections du document.
        /// </summary>
        public IniSectionCollection Sections
        {
            get { return _sections; }
        }

        /// <summary>
        /// Style du fichier.
        /// </summary>
        public IniFileType FileType
        {
            get { return _fileType; }
        }

        public void Load(string filePath)
        {
            using (StreamReader reader = new StreamReader(filePath, Encoding.Default, true))
            {
                Load(reader);
            }
        }

        public void Load(Stream stream)
        {
            // The reader is not disposed here, so the caller's stream is not closed by it.
            Load(new StreamReader(stream, Encoding.Default, true));
        }

        public void Load(TextReader reader)
        {
            // Stays null until the first header, so blank lines, comments and keys before any
            // section are dropped.
            IniSection section = null;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string text = line.Trim();
                if (text.Length == 0)
                {
                    // Blank and comment lines are kept as Empty items with a null name, so GetKeys
                    // and key lookups skip them.
                    if (section != null) section.Add(new IniItem(null, null, IniType.Empty, null));
                    continue;
                }

                if (IsCommentChar(text[0]))
                {
                    // Only the text after the single leading comment character is kept: "; note"
                    // gives "note".
                    if (section != null) section.Add(new IniItem(null, null, IniType.Empty, text.Substring(1).Trim()));
                    continue;
                }

                if (text[0] == '[')
                {
                    int end = text.IndexOf(']');
                    // A header without ']' takes the rest of the line as its name: "[main" gives
                    // "main" and no comment.
                    string name = end < 0 ? text.Substring(1).Trim() : text.Substring(1, end - 1).Trim();
                    string comment = end < 0 ? null : ReadComment(text.Substring(end + 1));
                    section = new IniSection(name, comment);
                    // From here on, key lines go to this section.
                    _sections.Add(section);
                    continue;
                }

                if (section == null) continue;

                int delimiter = IndexOfDelimiter(text);
                // A line without a delimiter becomes a key with an empty value.
                string key = delimiter < 0 ? text : text.Substring(0, delimiter).Trim();
                string value = delimiter < 0 ? String.Empty : text.Substring(delimiter + 1);
                string itemComment = null;
                if (AcceptsCommentAfterValue)
                {
                    // The search runs on the value only and before quote removal, so a comment
                    // character inside quotes still cuts the value.
                    int commentStart = value.IndexOfAny(CommentChars);
                    if (commentStart >= 0)
                    {
                        itemComment = value.Substring(commentStart + 1).Trim();
                        value = value.Substring(0, commentStart);
                    }
                }
                value = value.Trim();
                // Removes one pair of enclosing quotes: "\"abc\"" gives abc, "\"\"" gives an empty
                // value, a lone quote is kept.
                if (value.Length > 1 && value[0] == '"' && value[value.Length - 1] == '"')
                {
                    value = value.Substring(1, value.Length - 2);
                }
                section.Add(new IniItem(key, value, IniType.Key, itemComment));
            }
        }

        /// <summary>
        /// Builds a new array on each call.
        /// </summary>
        private char[] CommentChars
        {
            get
            {
                switch (_fileType)
                {
                    case IniFileType.WindowsStyle:
                        return new[] { ';' };
                    case IniFileType.PythonStyle:
                    case IniFileType.MysqlStyle:
                        return new[] { '#' };
                    default:
                        // Standard, and any style not listed, accepts both characters.
                        return new[] { ';', '#' };
                }
            }
        }

        private bool AcceptsCommentAfterValue
        {
            // In WindowsStyle "a=1 ;x" keeps "1 ;x" as the value.
            get { return _fileType != IniFileType.WindowsStyle; }
        }

        private bool IsCommentChar(char c)
        {
            return Array.IndexOf(CommentChars, c) >= 0;
        }

        private string ReadComment(string rest)
        {
            string text = rest.Trim();
            // A header comment counts only if the text after ']' starts with a comment character:
            // "[s] ;x" gives "x", "[s] x" gives null.
            return text.Length > 0 && IsCommentChar(text[0]) ? text.Substring(1).Trim() : null;
        }

        private int IndexOfDelimiter(string text)
        {
            // PythonStyle splits at the first '=' or ':': "a: b=c" gives key "a" and value "b=c".
            return _fileType == IniFileType.PythonStyle ? text.IndexOfAny(new[] { '=', ':' }) : text.IndexOf('=');
        }
    }
}
