// Stand-in for AvalonEdit (the WPF text editor component that the suite ships under the name
// Lanlavik.AvalonEdit; no package registry serves it): the text document. It keeps the text and
// its line starts, converts between offsets and line/column positions, and exposes a service
// container where components such as the text marker service register themselves.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace Lanlavik.AvalonEdit.Document
{
    /// <summary>
    /// Segment of a document: an offset and a length.
    /// </summary>
    public interface ISegment
    {
        int Offset { get; }

        int Length { get; }

        int EndOffset { get; }
    }

    /// <summary>
    /// Line of a document (1-based number, offset and length without the line break).
    /// </summary>
    public sealed class DocumentLine : ISegment
    {
        internal DocumentLine(int lineNumber, int offset, int length)
        {
            LineNumber = lineNumber;
            Offset = offset;
            Length = length;
        }

        public int LineNumber { get; private set; }

        public int Offset { get; private set; }

        public int Length { get; private set; }

        public int EndOffset
        {
            get { return Offset + Length; }
        }
    }

    /// <summary>
    /// Segment of a document given by its offset and length when it is created.
    /// </summary>
    public sealed class AnchorSegment : ISegment
    {
        public AnchorSegment(TextDocument document, int offset, int length)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            if (offset < 0 || length < 0 || offset + length > document.TextLength)
            {
                throw new ArgumentOutOfRangeException("offset");
            }
            Offset = offset;
            Length = length;
        }

        public int Offset { get; private set; }

        public int Length { get; private set; }

        public int EndOffset
        {
            get { return Offset + Length; }
        }
    }

    /// <summary>
    /// Text of the editor.
    /// </summary>
    public sealed class TextDocument
    {
        private string _text = string.Empty;
        private readonly List<int> _lineStarts = new List<int> { 0 };
        private readonly ServiceContainer _services = new ServiceContainer();

        public TextDocument()
        {
            _services.AddService(typeof(TextDocument), this);
            _services.AddService(typeof(IServiceContainer), _services);
        }

        /// <summary>
        /// Raised after each change of the text.
        /// </summary>
        public event EventHandler TextChanged;

        public string Text
        {
            get { return _text; }
            set
            {
                value = value ?? string.Empty;
                if (!string.Equals(_text, value, StringComparison.Ordinal))
                {
                    _text = value;
                    ComputeLineStarts();
                    EventHandler handler = TextChanged;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
            }
        }

        public int TextLength
        {
            get { return _text.Length; }
        }

        public int LineCount
        {
            get { return _lineStarts.Count; }
        }

        /// <summary>
        /// Services of the document; it holds an <see cref="IServiceContainer"/> to add others.
        /// </summary>
        public IServiceProvider ServiceProvider
        {
            get { return _services; }
        }

        public string GetText(int offset, int length)
        {
            return _text.Substring(offset, length);
        }

        public string GetText(ISegment segment)
        {
            if (segment == null)
            {
                throw new ArgumentNullException("segment");
            }
            return GetText(segment.Offset, segment.Length);
        }

        public void Replace(int offset, int length, string text)
        {
            if (offset < 0 || length < 0 || offset + length > _text.Length)
            {
                throw new ArgumentOutOfRangeException("offset");
            }
            Text = _text.Substring(0, offset) + (text ?? string.Empty) + _text.Substring(offset + length);
        }

        public void Replace(ISegment segment, string text)
        {
            if (segment == null)
            {
                throw new ArgumentNullException("segment");
            }
            Replace(segment.Offset, segment.Length, text);
        }

        public DocumentLine GetLineByNumber(int number)
        {
            if (number < 1 || number > _lineStarts.Count)
            {
                throw new ArgumentOutOfRangeException("number", number, "Line number out of the document");
            }
            int start = _lineStarts[number - 1];
            int end = number < _lineStarts.Count ? _lineStarts[number] : _text.Length;
            // The line break (\r\n, \n or \r) is not part of the line.
            while (end > start && (_text[end - 1] == '\n' || _text[end - 1] == '\r'))
            {
                end--;
            }
            return new DocumentLine(number, start, end - start);
        }

        public DocumentLine GetLineByOffset(int offset)
        {
            if (offset < 0 || offset > _text.Length)
            {
                throw new ArgumentOutOfRangeException("offset", offset, "Offset out of the document");
            }
            int index = _lineStarts.BinarySearch(offset);
            if (index < 0)
            {
                index = ~index - 1;
            }
            return GetLineByNumber(index + 1);
        }

        /// <summary>
        /// Offset of a 1-based line and column.
        /// </summary>
        public int GetOffset(int line, int column)
        {
            DocumentLine documentLine = GetLineByNumber(line);
            if (column < 1)
            {
                column = 1;
            }
            return documentLine.Offset + Math.Min(column - 1, documentLine.Length);
        }

        private void ComputeLineStarts()
        {
            _lineStarts.Clear();
            _lineStarts.Add(0);
            for (int i = 0; i < _text.Length; i++)
            {
                char c = _text[i];
                if (c == '\r' && i + 1 < _text.Length && _text[i + 1] == '\n')
                {
                    i++;
                }
                if (c == '\r' || c == '\n')
                {
                    _lineStarts.Add(i + 1);
                }
            }
        }
    }
}
