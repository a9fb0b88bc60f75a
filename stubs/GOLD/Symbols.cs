// Stand-in for the GOLD Parser Engine (namespace GOLD), the run-time engine of the GOLD parsing system
// that no package registry serves: the symbols of a grammar and the lists that carry them. The engine
// of this folder reads compiled grammar tables (.egt, version 5.0) and runs their DFA lexer and LALR
// parser.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GOLD
{
    public enum SymbolType
    {
        Nonterminal = 0,
        Content = 1,
        Noise = 2,
        End = 3,
        GroupStart = 4,
        GroupEnd = 5,
        CommentLine = 6,
        Error = 7
    }

    /// <summary>Terminal or nonterminal symbol of the grammar.</summary>
    public class Symbol
    {
        private readonly int _tableIndex;

        internal Symbol(string name, SymbolType type, int tableIndex)
        {
            Name = name;
            Type = type;
            _tableIndex = tableIndex;
        }

        public string Name { get; private set; }

        public SymbolType Type { get; internal set; }

        /// <summary>Group that this symbol starts or ends, if any.</summary>
        internal Group Group { get; set; }

        public int TableIndex()
        {
            return _tableIndex;
        }

        /// <summary>Name as the GOLD builder writes it: &lt;Nonterminal&gt;, a terminal quoted when it holds other than letters, (Special).</summary>
        public string Text(bool alwaysDelimitTerminals)
        {
            switch (Type)
            {
                case SymbolType.Nonterminal:
                    return "<" + Name + ">";
                case SymbolType.Content:
                    return LiteralFormat(Name, alwaysDelimitTerminals);
                default:
                    return "(" + Name + ")";
            }
        }

        public string Text()
        {
            return Text(false);
        }

        public override string ToString()
        {
            return Text();
        }

        private static string LiteralFormat(string source, bool forceDelimit)
        {
            if (source == "'")
                return "''";
            if (!forceDelimit)
                forceDelimit = source.Any(ch => !(char.IsLetter(ch) || ch == '.' || ch == '_' || ch == '-'));
            return forceDelimit ? "'" + source + "'" : source;
        }
    }

    /// <summary>List of symbols, such as the symbols that the parser expected where a syntax error stands.</summary>
    public class SymbolList : List<Symbol>
    {
        public string Text(string separator, bool alwaysDelimitTerminals)
        {
            var text = new StringBuilder();
            for (int n = 0; n < Count; n++)
            {
                if (n > 0)
                    text.Append(separator);
                text.Append(this[n].Text(alwaysDelimitTerminals));
            }
            return text.ToString();
        }

        public string Text()
        {
            return Text(", ", false);
        }

        public override string ToString()
        {
            return Text();
        }
    }

    /// <summary>Rule of the grammar: a head and the symbols of its handle.</summary>
    public class Production
    {
        private readonly int _tableIndex;

        internal Production(Symbol head, int tableIndex)
        {
            Head = head;
            _tableIndex = tableIndex;
            Handle = new SymbolList();
        }

        public Symbol Head { get; private set; }

        public SymbolList Handle { get; private set; }

        public int TableIndex()
        {
            return _tableIndex;
        }

        internal bool ContainsOneNonTerminal()
        {
            return Handle.Count == 1 && Handle[0].Type == SymbolType.Nonterminal;
        }

        public override string ToString()
        {
            return Head.Text() + " ::= " + Handle.Text(" ", false);
        }
    }

    internal enum AdvanceMode
    {
        Token = 0,
        Character = 1
    }

    internal enum EndingMode
    {
        Open = 0,
        Closed = 1
    }

    /// <summary>Lexical group (a comment block, a line comment...) read as one token.</summary>
    internal class Group
    {
        public string Name;
        public Symbol Container;
        public Symbol Start;
        public Symbol End;
        public AdvanceMode Advance;
        public EndingMode Ending;
        public readonly List<int> Nesting = new List<int>();
        public int TableIndex;
    }
}
