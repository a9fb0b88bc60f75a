// Stand-in for AvalonEdit (the WPF text editor component that the suite ships under the name
// Lanlavik.AvalonEdit; no package registry serves it): the text area, where the text is edited. The
// stand-in edits in a plain WPF text box kept in step with the document, with its caret, its view
// and the services (such as the highlighter) that the editor registers on it.
using System;
using System.ComponentModel.Design;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.AvalonEdit.Document;
using Lanlavik.AvalonEdit.Rendering;

namespace Lanlavik.AvalonEdit.Editing
{
    /// <summary>
    /// Caret of a text area.
    /// </summary>
    public sealed class Caret
    {
        private readonly TextArea _textArea;
        private int _lastOffset;

        internal Caret(TextArea textArea)
        {
            _textArea = textArea;
        }

        /// <summary>
        /// Raised when the caret moves.
        /// </summary>
        public event EventHandler PositionChanged;

        public int Offset
        {
            get { return _textArea.CaretIndex; }
            set { _textArea.CaretIndex = value; }
        }

        /// <summary>
        /// 1-based line of the caret.
        /// </summary>
        public int Line
        {
            get { return _textArea.Document.GetLineByOffset(Math.Min(Offset, _textArea.Document.TextLength)).LineNumber; }
        }

        /// <summary>
        /// 1-based column of the caret.
        /// </summary>
        public int Column
        {
            get
            {
                int offset = Math.Min(Offset, _textArea.Document.TextLength);
                return offset - _textArea.Document.GetLineByOffset(offset).Offset + 1;
            }
        }

        internal void OnSelectionChanged()
        {
            int offset = Offset;
            if (offset != _lastOffset)
            {
                _lastOffset = offset;
                EventHandler handler = PositionChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>
    /// Editing area of a text editor.
    /// </summary>
    public class TextArea : TextBox, IServiceProvider
    {
        private readonly ServiceContainer _services = new ServiceContainer();
        private TextDocument _document;
        private bool _synchronizing;

        public TextArea()
        {
            AcceptsReturn = true;
            AcceptsTab = true;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            Caret = new Caret(this);
            TextView = new TextView(this);
            Document = new TextDocument();
            SelectionChanged += (s, e) => Caret.OnSelectionChanged();
            PreviewTextInput += TextArea_PreviewTextInput;
            AddHandler(TextCompositionManager.TextInputEvent, new TextCompositionEventHandler(TextArea_TextInput), true);
        }

        /// <summary>
        /// Raised before typed text is inserted; a handler that marks it handled cancels the insertion.
        /// </summary>
        public event TextCompositionEventHandler TextEntering;

        /// <summary>
        /// Raised once typed text is inserted.
        /// </summary>
        public event TextCompositionEventHandler TextEntered;

        public Caret Caret { get; private set; }

        public TextView TextView { get; private set; }

        /// <summary>
        /// Document edited in the area; the text box and the document are kept in step.
        /// </summary>
        public TextDocument Document
        {
            get { return _document; }
            set
            {
                if (_document != null)
                {
                    _document.TextChanged -= Document_TextChanged;
                }
                _document = value;
                if (_document != null)
                {
                    _document.TextChanged += Document_TextChanged;
                }
                Document_TextChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Services of the area (the highlighter of the editor among them).
        /// </summary>
        public object GetService(Type serviceType)
        {
            return _services.GetService(serviceType) ?? (_document != null ? _document.ServiceProvider.GetService(serviceType) : null);
        }

        internal void SetService(Type serviceType, object service)
        {
            _services.RemoveService(serviceType);
            if (service != null)
            {
                _services.AddService(serviceType, service);
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (!_synchronizing && _document != null)
            {
                _synchronizing = true;
                try
                {
                    _document.Text = Text;
                }
                finally
                {
                    _synchronizing = false;
                }
            }
        }

        private void TextArea_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextCompositionEventHandler handler = TextEntering;
            if (handler != null && !string.IsNullOrEmpty(e.Text) && !IsReadOnly)
            {
                handler(this, e);
            }
        }

        private void TextArea_TextInput(object sender, TextCompositionEventArgs e)
        {
            TextCompositionEventHandler handler = TextEntered;
            if (handler != null && !string.IsNullOrEmpty(e.Text) && !IsReadOnly)
            {
                handler(this, e);
            }
        }

        private void Document_TextChanged(object sender, EventArgs e)
        {
            if (_synchronizing)
            {
                return;
            }
            _synchronizing = true;
            try
            {
                string text = _document != null ? _document.Text : string.Empty;
                if (!string.Equals(Text, text, StringComparison.Ordinal))
                {
                    int caret = CaretIndex;
                    Text = text;
                    CaretIndex = Math.Min(caret, text.Length);
                }
            }
            finally
            {
                _synchronizing = false;
            }
        }
    }
}
