// Stand-in for AvalonEdit (the WPF text editor component that the suite ships under the name
// Lanlavik.AvalonEdit; no package registry serves it): the text marker service of its add-in, which
// marks segments of a document (squiggly underline, background colour, tooltip). The service keeps
// the markers, moves them with the edits of the document's text, and finds them by offset; the
// stand-in's view does not paint them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Lanlavik.AvalonEdit.Document;
using Lanlavik.AvalonEdit.Rendering;

namespace Lanlavik.AvalonEdit.AddIn
{
    /// <summary>
    /// Kinds of mark.
    /// </summary>
    [Flags]
    public enum TextMarkerTypes
    {
        None = 0x0000,
        SquigglyUnderline = 0x001,
        NormalUnderline = 0x002,
        DottedUnderline = 0x004,
        LineInScrollBar = 0x0100,
        ScrollBarRightTriangle = 0x0400,
        ScrollBarLeftTriangle = 0x0800,
        CircleInScrollBar = 0x1000
    }

    /// <summary>
    /// Mark on a segment of a document.
    /// </summary>
    public interface ITextMarker
    {
        int StartOffset { get; }

        int EndOffset { get; }

        int Length { get; }

        bool IsDeleted { get; }

        Color? BackgroundColor { get; set; }

        Color? ForegroundColor { get; set; }

        TextMarkerTypes MarkerTypes { get; set; }

        Color MarkerColor { get; set; }

        object Tag { get; set; }

        object ToolTip { get; set; }

        void Delete();
    }

    /// <summary>
    /// Creates and keeps the marks of a document.
    /// </summary>
    public interface ITextMarkerService
    {
        ITextMarker Create(int startOffset, int length);

        IEnumerable<ITextMarker> TextMarkers { get; }

        void Remove(ITextMarker marker);

        void RemoveAll(Predicate<ITextMarker> predicate);

        IEnumerable<ITextMarker> GetMarkersAtOffset(int offset);
    }

    /// <summary>
    /// Marks of a document.
    /// </summary>
    public sealed class TextMarkerService : ITextMarkerService, IBackgroundRenderer, IVisualLineTransformer
    {
        private readonly TextDocument _document;
        private readonly List<TextMarker> _markers = new List<TextMarker>();
        private string _text;

        public TextMarkerService(TextDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            _document = document;
            _text = document.Text;
            _document.TextChanged += Document_TextChanged;
        }

        public IEnumerable<ITextMarker> TextMarkers
        {
            get { return _markers.ToArray(); }
        }

        public ITextMarker Create(int startOffset, int length)
        {
            int textLength = _document.TextLength;
            if (startOffset < 0 || startOffset > textLength)
            {
                throw new ArgumentOutOfRangeException("startOffset", startOffset, "Value must be between 0 and " + textLength);
            }
            if (length < 0 || startOffset + length > textLength)
            {
                throw new ArgumentOutOfRangeException("length", length, "length must not be negative and startOffset+length must not be after the end of the document");
            }
            TextMarker marker = new TextMarker(this, startOffset, length);
            _markers.Add(marker);
            return marker;
        }

        public IEnumerable<ITextMarker> GetMarkersAtOffset(int offset)
        {
            return _markers.Where(m => m.StartOffset <= offset && offset <= m.EndOffset).ToArray();
        }

        public void Remove(ITextMarker marker)
        {
            if (marker == null)
            {
                throw new ArgumentNullException("marker");
            }
            TextMarker textMarker = marker as TextMarker;
            if (textMarker != null && _markers.Remove(textMarker))
            {
                textMarker.OnDeleted();
            }
        }

        public void RemoveAll(Predicate<ITextMarker> predicate)
        {
            if (predicate == null)
            {
                throw new ArgumentNullException("predicate");
            }
            foreach (TextMarker marker in _markers.ToArray())
            {
                if (predicate(marker))
                {
                    Remove(marker);
                }
            }
        }

        /// <summary>
        /// Moves the marks with the edit: the changed part is found by comparing the old and new text; a mark
        /// inside a removed part is deleted.
        /// </summary>
        private void Document_TextChanged(object sender, EventArgs e)
        {
            // Unlike AvalonEdit, whose markers are told the exact offset of each change, this stub
            // guesses the changed part from the common start and end of the old and new text, so
            // an edit next to equal characters is placed as late as possible. For example, typing
            // "a" at offset 0 of "aa" gives prefix 2, suffix 0 and delta 1, so a mark on 0..1
            // stays where it is instead of moving to 1..2.
            string oldText = _text;
            string newText = _document.Text;
            _text = newText;
            int prefix = 0;
            int max = Math.Min(oldText.Length, newText.Length);
            while (prefix < max && oldText[prefix] == newText[prefix])
            {
                prefix++;
            }
            int suffix = 0;
            while (suffix < max - prefix && oldText[oldText.Length - 1 - suffix] == newText[newText.Length - 1 - suffix])
            {
                suffix++;
            }
            int removedEnd = oldText.Length - suffix;
            int delta = newText.Length - oldText.Length;
            foreach (TextMarker marker in _markers.ToArray())
            {
                if (marker.EndOffset <= prefix)
                {
                    continue;
                }
                if (marker.StartOffset >= removedEnd)
                {
                    marker.Move(marker.StartOffset + delta, marker.Length);
                }
                else if (marker.StartOffset >= prefix && marker.EndOffset <= removedEnd && removedEnd > prefix)
                {
                    Remove(marker);
                }
                else
                {
                    marker.Move(marker.StartOffset, Math.Max(0, marker.Length + delta));
                }
            }
        }

        private sealed class TextMarker : ITextMarker
        {
            private readonly TextMarkerService _service;

            public TextMarker(TextMarkerService service, int startOffset, int length)
            {
                _service = service;
                StartOffset = startOffset;
                Length = length;
                MarkerTypes = TextMarkerTypes.None;
            }

            public int StartOffset { get; private set; }

            public int Length { get; private set; }

            public int EndOffset
            {
                get { return StartOffset + Length; }
            }

            public bool IsDeleted { get; private set; }

            public Color? BackgroundColor { get; set; }

            public Color? ForegroundColor { get; set; }

            public TextMarkerTypes MarkerTypes { get; set; }

            public Color MarkerColor { get; set; }

            public object Tag { get; set; }

            public object ToolTip { get; set; }

            public void Delete()
            {
                _service.Remove(this);
            }

            internal void OnDeleted()
            {
                IsDeleted = true;
            }

            internal void Move(int startOffset, int length)
            {
                StartOffset = startOffset;
                Length = length;
            }
        }
    }
}
