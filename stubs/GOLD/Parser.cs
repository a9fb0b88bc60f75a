// Stand-in for the GOLD Parser Engine (namespace GOLD), the run-time engine of the GOLD parsing system
// that no package registry serves: loads the compiled grammar tables (Enhanced Grammar Table file,
// "GOLD Parser Tables/v5.0"), then reads the text with the grammar's DFA (lexical groups such as
// comments included) and parses it with its LALR(1) tables, one message per step.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace GOLD
{
    public enum ParseMessage
    {
        TokenRead = 0,
        Reduction = 1,
        Accept = 2,
        NotLoadedError = 3,
        LexicalError = 4,
        SyntaxError = 5,
        GroupError = 6,
        InternalError = 7
    }

    public class Parser
    {
        private const int EndOfFile = -1;

        private enum LRActionType
        {
            Shift = 1,
            Reduce = 2,
            Goto = 3,
            Accept = 4
        }

        private enum ParseResult
        {
            Accept,
            Shift,
            ReduceNormal,
            ReduceEliminated,
            SyntaxError,
            InternalError
        }

        private sealed class CharacterSet
        {
            public readonly List<KeyValuePair<int, int>> Ranges = new List<KeyValuePair<int, int>>();

            public bool Contains(int ch)
            {
                foreach (var range in Ranges)
                    if (ch >= range.Key && ch <= range.Value)
                        return true;
                return false;
            }
        }

        private sealed class DfaState
        {
            public Symbol Accept;
            public readonly List<KeyValuePair<CharacterSet, int>> Edges = new List<KeyValuePair<CharacterSet, int>>();
        }

        private sealed class LRAction
        {
            public Symbol Symbol;
            public LRActionType Type;
            public int Value;
        }

        // Grammar tables
        private Symbol[] _symbols = new Symbol[0];
        private CharacterSet[] _charSets = new CharacterSet[0];
        private Production[] _productions = new Production[0];
        private DfaState[] _dfa = new DfaState[0];
        private List<LRAction>[] _lalr = new List<LRAction>[0];
        private Group[] _groups = new Group[0];
        private int _initialDfa;
        private int _initialLalr;
        private bool _tablesLoaded;

        // Parse state
        private TextReader _source;
        private readonly StringBuilder _lookahead = new StringBuilder();
        private bool _endOfSource;
        private Position _sysPosition = new Position();
        private Position _currentPosition = new Position();
        private readonly Stack<Token> _stack = new Stack<Token>();
        private readonly Stack<Token> _inputTokens = new Stack<Token>();
        private readonly Stack<Token> _groupStack = new Stack<Token>();
        private readonly SymbolList _expectedSymbols = new SymbolList();
        private int _currentLalr;
        private bool _haveReduction;

        /// <summary>When true, a rule whose handle is a single nonterminal is not reported: its child stands for it.</summary>
        public bool TrimReductions { get; set; }

        /// <summary>Reduction just made (the data of the token on top of the stack), else null.</summary>
        public object CurrentReduction
        {
            get { return _haveReduction ? _stack.Peek().Data : null; }
            set
            {
                if (_haveReduction)
                    _stack.Peek().Data = value;
            }
        }

        public bool LoadTables(string path)
        {
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                return LoadTables(reader);
            }
        }

        public bool LoadTables(BinaryReader reader)
        {
            _tablesLoaded = false;
            string header = ReadString(reader);
            // Only the version 5.0 header is accepted in this stub, so any other table file gives
            // false; the real engine also loads the older version 1.0 (.cgt) tables.
            if (header != "GOLD Parser Tables/v5.0")
                return false;

            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                if (reader.ReadByte() != (byte)'M')
                    return false;
                int count = reader.ReadUInt16();
                var entries = new List<object>(count);
                for (int n = 0; n < count; n++)
                    entries.Add(ReadEntry(reader));
                LoadRecord(entries);
            }

            foreach (var group in _groups.Where(g => g != null))
            {
                group.Start.Group = group;
                group.End.Group = group;
                group.Container.Group = group;
            }
            _tablesLoaded = true;
            Restart();
            return true;
        }

        public void Open(TextReader reader)
        {
            Restart();
            _source = reader;
        }

        public void Open(string text)
        {
            Open(new StringReader(text));
        }

        public void Restart()
        {
            _currentLalr = _initialLalr;
            _sysPosition = new Position();
            _currentPosition = new Position();
            _haveReduction = false;
            _expectedSymbols.Clear();
            _groupStack.Clear();
            _inputTokens.Clear();
            _stack.Clear();
            _lookahead.Clear();
            _endOfSource = false;
            _stack.Push(new Token { State = _initialLalr });
        }

        public Token CurrentToken()
        {
            return _inputTokens.Count > 0 ? _inputTokens.Peek() : null;
        }

        public Position CurrentPosition()
        {
            return _currentPosition;
        }

        public SymbolList ExpectedSymbols()
        {
            return _expectedSymbols;
        }

        public ParseMessage Parse()
        {
            if (!_tablesLoaded)
                return ParseMessage.NotLoadedError;

            while (true)
            {
                if (_inputTokens.Count == 0)
                {
                    _inputTokens.Push(ProduceToken());
                    return ParseMessage.TokenRead;
                }

                var read = _inputTokens.Peek();
                _currentPosition = read.Position().Copy();
                if (_groupStack.Count != 0)
                    return ParseMessage.GroupError;
                if (read.Type() == SymbolType.Noise)
                {
                    _inputTokens.Pop();
                    continue;
                }
                if (read.Type() == SymbolType.Error)
                    return ParseMessage.LexicalError;

                switch (ParseLalr(read))
                {
                    case ParseResult.Accept:
                        return ParseMessage.Accept;
                    case ParseResult.InternalError:
                        return ParseMessage.InternalError;
                    case ParseResult.ReduceNormal:
                        return ParseMessage.Reduction;
                    case ParseResult.Shift:
                        _inputTokens.Pop();
                        break;
                    case ParseResult.SyntaxError:
                        return ParseMessage.SyntaxError;
                }
            }
        }

        private ParseResult ParseLalr(Token next)
        {
            var action = _lalr[_currentLalr].FirstOrDefault(a => a.Symbol == next.Parent);
            if (action == null)
            {
                _expectedSymbols.Clear();
                foreach (var expected in _lalr[_currentLalr])
                {
                    switch (expected.Symbol.Type)
                    {
                        case SymbolType.Content:
                        case SymbolType.End:
                        case SymbolType.GroupStart:
                        case SymbolType.GroupEnd:
                            _expectedSymbols.Add(expected.Symbol);
                            break;
                    }
                }
                return ParseResult.SyntaxError;
            }

            _haveReduction = false;
            switch (action.Type)
            {
                case LRActionType.Accept:
                    _haveReduction = true;
                    return ParseResult.Accept;

                case LRActionType.Shift:
                    _currentLalr = action.Value;
                    next.State = _currentLalr;
                    _stack.Push(next);
                    return ParseResult.Shift;

                case LRActionType.Reduce:
                    var production = _productions[action.Value];
                    Token head;
                    ParseResult result;
                    if (TrimReductions && production.ContainsOneNonTerminal())
                    {
                        head = _stack.Pop();
                        head.Parent = production.Head;
                        result = ParseResult.ReduceEliminated;
                    }
                    else
                    {
                        _haveReduction = true;
                        var reduction = new Reduction(production.Handle.Count) { Parent = production };
                        for (int n = production.Handle.Count - 1; n >= 0; n--)
                            reduction[n] = _stack.Pop();
                        head = new Token(production.Head, reduction);
                        result = ParseResult.ReduceNormal;
                    }

                    var gotoAction = _lalr[_stack.Peek().State].FirstOrDefault(a => a.Symbol == production.Head);
                    if (gotoAction == null)
                        return ParseResult.InternalError;
                    _currentLalr = gotoAction.Value;
                    head.State = _currentLalr;
                    _stack.Push(head);
                    return result;
            }
            return ParseResult.InternalError;
        }

        private Token ProduceToken()
        {
            while (true)
            {
                var read = LookaheadDfa();
                bool nestGroup = read.Type() == SymbolType.GroupStart
                    && (_groupStack.Count == 0 || _groupStack.Peek().Group().Nesting.Contains(read.Group().TableIndex));

                if (nestGroup)
                {
                    ConsumeBuffer(((string)read.Data).Length);
                    _groupStack.Push(read);
                }
                else if (_groupStack.Count == 0)
                {
                    ConsumeBuffer(((string)read.Data).Length);
                    return read;
                }
                else if (_groupStack.Peek().Group().End == read.Parent)
                {
                    var pop = _groupStack.Pop();
                    if (pop.Group().Ending == EndingMode.Closed)
                    {
                        pop.Data = (string)pop.Data + (string)read.Data;
                        ConsumeBuffer(((string)read.Data).Length);
                    }
                    if (_groupStack.Count == 0)
                    {
                        pop.Parent = pop.Group().Container;
                        return pop;
                    }
                    _groupStack.Peek().Data = (string)_groupStack.Peek().Data + (string)pop.Data;
                }
                else if (read.Type() == SymbolType.End)
                {
                    return read;
                }
                else
                {
                    var top = _groupStack.Peek();
                    var text = (string)read.Data;
                    if (top.Group().Advance == AdvanceMode.Token)
                    {
                        top.Data = (string)top.Data + text;
                        ConsumeBuffer(text.Length);
                    }
                    else
                    {
                        top.Data = (string)top.Data + text.Substring(0, 1);
                        ConsumeBuffer(1);
                    }
                }
            }
        }

        private Token LookaheadDfa()
        {
            var result = new Token();
            result.SetPosition(_sysPosition.Copy());
            if (Lookahead(1) == EndOfFile)
            {
                result.Parent = _symbols.First(s => s.Type == SymbolType.End);
                result.Data = string.Empty;
                return result;
            }

            int currentDfa = _initialDfa;
            int currentPosition = 1;
            int lastAcceptState = -1;
            int lastAcceptPosition = -1;
            while (true)
            {
                int ch = Lookahead(currentPosition);
                int target = -1;
                if (ch != EndOfFile)
                {
                    foreach (var edge in _dfa[currentDfa].Edges)
                    {
                        if (edge.Key.Contains(ch))
                        {
                            target = edge.Value;
                            break;
                        }
                    }
                }

                if (target >= 0)
                {
                    if (_dfa[target].Accept != null)
                    {
                        lastAcceptState = target;
                        lastAcceptPosition = currentPosition;
                    }
                    currentDfa = target;
                    currentPosition++;
                }
                else
                {
                    if (lastAcceptState == -1)
                    {
                        result.Parent = _symbols.First(s => s.Type == SymbolType.Error);
                        result.Data = _lookahead.ToString(0, 1);
                    }
                    else
                    {
                        result.Parent = _dfa[lastAcceptState].Accept;
                        result.Data = _lookahead.ToString(0, lastAcceptPosition);
                    }
                    return result;
                }
            }
        }

        /// <summary>Character at the given place (from 1) after the current one, read from the source when needed.</summary>
        private int Lookahead(int index)
        {
            while (_lookahead.Length < index && !_endOfSource)
            {
                int ch = _source != null ? _source.Read() : -1;
                if (ch == -1)
                    _endOfSource = true;
                else
                    _lookahead.Append((char)ch);
            }
            return index <= _lookahead.Length ? _lookahead[index - 1] : EndOfFile;
        }

        private void ConsumeBuffer(int count)
        {
            count = Math.Min(count, _lookahead.Length);
            for (int n = 0; n < count; n++)
            {
                switch (_lookahead[n])
                {
                    case '\n':
                        _sysPosition.Line++;
                        _sysPosition.Column = 0;
                        break;
                    case '\r':
                        break;
                    default:
                        _sysPosition.Column++;
                        break;
                }
            }
            _lookahead.Remove(0, count);
        }

        private void LoadRecord(List<object> entries)
        {
            int i = 1;
            Func<int> integer = () => Convert.ToInt32(entries[i++]);
            switch (Convert.ToChar((byte)entries[0]))
            {
                // Property records (grammar name, version, author and the like) are skipped in
                // this stub, unlike the real engine, which keeps them as the grammar's properties.
                case 'p':
                    break;

                case 't':
                    _symbols = new Symbol[integer()];
                    _charSets = new CharacterSet[integer()];
                    _productions = new Production[integer()];
                    _dfa = new DfaState[integer()];
                    _lalr = new List<LRAction>[integer()];
                    _groups = new Group[integer()];
                    break;

                case 'c':
                {
                    int index = integer();
                    integer(); // Unicode plane
                    int rangeCount = integer();
                    i++; // reserved
                    var set = new CharacterSet();
                    for (int n = 0; n < rangeCount; n++)
                        set.Ranges.Add(new KeyValuePair<int, int>(integer(), integer()));
                    _charSets[index] = set;
                    break;
                }

                case 'S':
                {
                    int index = integer();
                    string name = (string)entries[i++];
                    _symbols[index] = new Symbol(name, (SymbolType)integer(), index);
                    break;
                }

                case 'g':
                {
                    var group = new Group();
                    group.TableIndex = integer();
                    group.Name = (string)entries[i++];
                    group.Container = _symbols[integer()];
                    group.Start = _symbols[integer()];
                    group.End = _symbols[integer()];
                    group.Advance = (AdvanceMode)integer();
                    group.Ending = (EndingMode)integer();
                    i++; // reserved
                    int nestingCount = integer();
                    for (int n = 0; n < nestingCount; n++)
                        group.Nesting.Add(integer());
                    _groups[group.TableIndex] = group;
                    break;
                }

                case 'R':
                {
                    int index = integer();
                    var production = new Production(_symbols[integer()], index);
                    i++; // reserved
                    while (i < entries.Count)
                        production.Handle.Add(_symbols[integer()]);
                    _productions[index] = production;
                    break;
                }

                case 'I':
                    _initialDfa = integer();
                    _initialLalr = integer();
                    break;

                case 'D':
                {
                    int index = integer();
                    bool accept = (bool)entries[i++];
                    int acceptIndex = integer();
                    i++; // reserved
                    var state = new DfaState { Accept = accept ? _symbols[acceptIndex] : null };
                    while (i < entries.Count)
                    {
                        var set = _charSets[integer()];
                        int target = integer();
                        i++; // reserved
                        state.Edges.Add(new KeyValuePair<CharacterSet, int>(set, target));
                    }
                    _dfa[index] = state;
                    break;
                }

                case 'L':
                {
                    int index = integer();
                    i++; // reserved
                    var actions = new List<LRAction>();
                    while (i < entries.Count)
                    {
                        var action = new LRAction { Symbol = _symbols[integer()], Type = (LRActionType)integer(), Value = integer() };
                        i++; // reserved
                        actions.Add(action);
                    }
                    _lalr[index] = actions;
                    break;
                }
            }
        }

        private static object ReadEntry(BinaryReader reader)
        {
            char type = (char)reader.ReadByte();
            switch (type)
            {
                case 'E':
                    return null;
                case 'b':
                    return reader.ReadByte();
                case 'B':
                    return reader.ReadByte() == 1;
                case 'I':
                    return (int)reader.ReadUInt16();
                case 'S':
                    return ReadString(reader);
                default:
                    throw new InvalidDataException("Unknown entry type in the grammar tables: " + type);
            }
        }

        /// <summary>Null-terminated UTF-16 (little-endian) string.</summary>
        private static string ReadString(BinaryReader reader)
        {
            var text = new StringBuilder();
            while (true)
            {
                int ch = reader.ReadUInt16();
                if (ch == 0)
                    return text.ToString();
                text.Append((char)ch);
            }
        }
    }
}
