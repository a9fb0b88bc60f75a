// Stand-in for AvalonEdit (the WPF text editor component that the suite ships under the name
// Lanlavik.AvalonEdit; no package registry serves it): the editor control. It shows its text area,
// owns the document, the selection and the read-only state, and registers the highlighter of its
// syntax definition on the text area. Colouring on screen is not drawn by the stand-in.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lanlavik.AvalonEdit.Document;
using Lanlavik.AvalonEdit.Editing;
using Lanlavik.AvalonEdit.Highlighting;

namespace Lanlavik.AvalonEdit
{
    /// <summary>
    /// Text editor.
    /// </summary>
    public class TextEditor : Control
    {
        /// <summary>
        /// Identifies the <see cref="IsReadOnly"/> property.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(TextEditor), new FrameworkPropertyMetadata(false, (d, e) => ((TextEditor)d).TextArea.IsReadOnly = (bool)e.NewValue));

        /// <summary>
        /// Identifies the <see cref="SyntaxHighlighting"/> property.
        /// </summary>
        public static readonly DependencyProperty SyntaxHighlightingProperty = DependencyProperty.Register("SyntaxHighlighting", typeof(IHighlightingDefinition), typeof(TextEditor), new FrameworkPropertyMetadata(null, OnSyntaxHighlightingChanged));

        private readonly TextArea _textArea;

        public TextEditor()
        {
            _textArea = new TextArea();
            AddVisualChild(_textArea);
            AddLogicalChild(_textArea);
            _textArea.Document.TextChanged += Document_TextChanged;
        }

        /// <summary>
        /// Raised after each change of the text.
        /// </summary>
        public event EventHandler TextChanged;

        public TextArea TextArea
        {
            get { return _textArea; }
        }

        public TextDocument Document
        {
            get { return _textArea.Document; }
            set
            {
                if (_textArea.Document != null)
                {
                    _textArea.Document.TextChanged -= Document_TextChanged;
                }
                _textArea.Document = value;
                if (value != null)
                {
                    value.TextChanged += Document_TextChanged;
                }
                UpdateHighlighter();
                OnTextChanged(EventArgs.Empty);
            }
        }

        public string Text
        {
            get { return Document != null ? Document.Text : string.Empty; }
            set
            {
                if (Document == null)
                {
                    Document = new TextDocument();
                }
                Document.Text = value;
                _textArea.CaretIndex = 0;
            }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public IHighlightingDefinition SyntaxHighlighting
        {
            get { return (IHighlightingDefinition)GetValue(SyntaxHighlightingProperty); }
            set { SetValue(SyntaxHighlightingProperty, value); }
        }

        public int SelectionStart
        {
            get { return _textArea.SelectionStart; }
            set { _textArea.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return _textArea.SelectionLength; }
            set { _textArea.SelectionLength = value; }
        }

        public int CaretOffset
        {
            get { return _textArea.Caret.Offset; }
            set { _textArea.Caret.Offset = value; }
        }

        protected virtual void OnTextChanged(EventArgs e)
        {
            EventHandler handler = TextChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            return _textArea;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            _textArea.Measure(constraint);
            return _textArea.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            _textArea.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        private void Document_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(EventArgs.Empty);
        }

        private static void OnSyntaxHighlightingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TextEditor)d).UpdateHighlighter();
        }

        private void UpdateHighlighter()
        {
            IHighlightingDefinition definition = SyntaxHighlighting;
            _textArea.SetService(typeof(IHighlighter), definition != null && Document != null ? new DocumentHighlighter(Document, definition) : null);
        }
    }
}
