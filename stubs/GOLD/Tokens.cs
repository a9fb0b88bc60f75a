// Stand-in for the GOLD Parser Engine (namespace GOLD), the run-time engine of the GOLD parsing system
// that no package registry serves: tokens, their positions and the reductions that the parser builds.
using System.Collections;
using System.Collections.Generic;

namespace GOLD
{
    /// <summary>Line and column (both from 0) in the parsed text.</summary>
    public class Position
    {
        public Position()
        {
        }

        public Position(int line, int column)
        {
            Line = line;
            Column = column;
        }

        public int Line { get; set; }

        public int Column { get; set; }

        internal Position Copy()
        {
            return new Position(Line, Column);
        }
    }

    /// <summary>Symbol read from the text, or nonterminal built by a reduction, with its data.</summary>
    public class Token
    {
        private Position _position = new Position();

        public Token()
        {
        }

        public Token(Symbol parent, object data)
        {
            Parent = parent;
            Data = data;
        }

        public Symbol Parent { get; set; }

        /// <summary>Text of a terminal, <see cref="Reduction"/> of a nonterminal (or what the caller put there).</summary>
        public object Data { get; set; }

        internal int State { get; set; }

        public SymbolType Type()
        {
            return Parent.Type;
        }

        internal Group Group()
        {
            return Parent.Group;
        }

        public Position Position()
        {
            return _position;
        }

        internal void SetPosition(Position position)
        {
            _position = position;
        }
    }

    /// <summary>Ordered list of tokens.</summary>
    public class TokenList : IEnumerable<Token>
    {
        private readonly List<Token> _items = new List<Token>();

        public Token this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        public int Count()
        {
            return _items.Count;
        }

        public void Add(Token item)
        {
            _items.Add(item);
        }

        public void Clear()
        {
            _items.Clear();
        }

        public IEnumerator<Token> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Tokens of the handle of a production, as reduced by the parser.</summary>
    public class Reduction : TokenList
    {
        internal Reduction(int size)
        {
            for (int n = 0; n < size; n++)
                Add(null);
        }

        /// <summary>Production that was reduced.</summary>
        public Production Parent { get; set; }

        /// <summary>Free value that the caller attaches to the reduction (its evaluation, a compiled node...).</summary>
        public object Tag { get; set; }

        public object get_Data(int index)
        {
            return this[index].Data;
        }

        public void set_Data(int index, object value)
        {
            this[index].Data = value;
        }
    }
}
