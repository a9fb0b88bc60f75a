// Stand-in for AvalonEdit (the WPF text editor component that the suite ships under the name
// Lanlavik.AvalonEdit; no package registry serves it): the editor control. It shows its text area,
// owns the document, the selection and the read-only state, and registers the highlighter of its
// syntax definition on the text area, raises the hover events and finds the line and column under a
// point. Colouring on screen and line numbers are not drawn by the stand-in.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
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

        /// <summary>
        /// Identifies the <see cref="ShowLineNumbers"/> property (kept; the stand-in draws no line numbers).
        /// </summary>
        public static readonly DependencyProperty ShowLineNumbersProperty = DependencyProperty.Register("ShowLineNumbers", typeof(bool), typeof(TextEditor), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Identifies the <see cref="HorizontalScrollBarVisibility"/> property.
        /// </summary>
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = DependencyProperty.Register("HorizontalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(TextEditor), new FrameworkPropertyMetadata(ScrollBarVisibility.Auto, (d, e) => ((TextEditor)d).TextArea.HorizontalScrollBarVisibility = (ScrollBarVisibility)e.NewValue));

        /// <summary>
        /// Identifies the <see cref="VerticalScrollBarVisibility"/> property.
        /// </summary>
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.Register("VerticalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(TextEditor), new FrameworkPropertyMetadata(ScrollBarVisibility.Auto, (d, e) => ((TextEditor)d).TextArea.VerticalScrollBarVisibility = (ScrollBarVisibility)e.NewValue));

        /// <summary>
        /// Identifies the <see cref="WordWrap"/> property.
        /// </summary>
        public static readonly DependencyProperty WordWrapProperty = DependencyProperty.Register("WordWrap", typeof(bool), typeof(TextEditor), new FrameworkPropertyMetadata(false, (d, e) => ((TextEditor)d).TextArea.TextWrapping = (bool)e.NewValue ? TextWrapping.Wrap : TextWrapping.NoWrap));

        private readonly TextArea _textArea;
        private readonly DispatcherTimer _hoverTimer;
        private Point _hoverPoint;
        private bool _hovering;

        public TextEditor()
        {
            _textArea = new TextArea();
            AddVisualChild(_textArea);
            AddLogicalChild(_textArea);
            _textArea.Document.TextChanged += Document_TextChanged;
            _hoverTimer = new DispatcherTimer(DispatcherPriority.Background) { Interval = SystemParameters.MouseHoverTime };
            _hoverTimer.Tick += HoverTimer_Tick;
        }

        /// <summary>
        /// Raised when the mouse has rested on the editor for the system hover time.
        /// </summary>
        public event MouseEventHandler MouseHover;

        /// <summary>
        /// Raised when the mouse moves or leaves after a <see cref="MouseHover"/>.
        /// </summary>
        public event MouseEventHandler MouseHoverStopped;

        /// <summary>
        /// Only stored in this stub: no line number margin is added. In AvalonEdit, setting this to
        /// true shows a line number margin in the text area's left margins.
        /// </summary>
        public bool ShowLineNumbers
        {
            get { return (bool)GetValue(ShowLineNumbersProperty); }
            set { SetValue(ShowLineNumbersProperty, value); }
        }

        public ScrollBarVisibility HorizontalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); }
            set { SetValue(HorizontalScrollBarVisibilityProperty, value); }
        }

        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); }
            set { SetValue(VerticalScrollBarVisibilityProperty, value); }
        }

        public bool WordWrap
        {
            get { return (bool)GetValue(WordWrapProperty); }
            set { SetValue(WordWrapProperty, value); }
        }

        /// <summary>
        /// Line and column (1-based) of the character under a point given relative to the editor;
        /// null when the point is on no character.
        /// </summary>
        public TextViewPosition? GetPositionFromPoint(Point point)
        {
            if (Document == null)
            {
                return null;
            }
            int offset = _textArea.GetCharacterIndexFromPoint(TranslatePoint(point, _textArea), false);
            if (offset < 0 || offset > Document.TextLength)
            {
                return null;
            }
            DocumentLine line = Document.GetLineByOffset(offset);
            return new TextViewPosition(line.LineNumber, offset - line.Offset + 1);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            Point point = e.GetPosition(this);
            if (_hovering && (System.Math.Abs(point.X - _hoverPoint.X) > SystemParameters.MouseHoverWidth || System.Math.Abs(point.Y - _hoverPoint.Y) > SystemParameters.MouseHoverHeight))
            {
                StopHovering();
            }
            if (!_hovering)
            {
                _hoverPoint = point;
                _hoverTimer.Stop();
                _hoverTimer.Start();
            }
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            _hoverTimer.Stop();
            StopHovering();
        }

        /// <summary>
        /// Raises MouseHover as a plain event, only to handlers attached to this editor. In
        /// AvalonEdit, MouseHover and MouseHoverStopped are routed events on the editor.
        /// </summary>
        private void HoverTimer_Tick(object sender, EventArgs e)
        {
            _hoverTimer.Stop();
            if (!IsMouseOver)
            {
                return;
            }
            _hovering = true;
            MouseEventHandler handler = MouseHover;
            if (handler != null)
            {
                handler(this, new MouseEventArgs(Mouse.PrimaryDevice, Environment.TickCount) { RoutedEvent = Mouse.MouseMoveEvent, Source = this });
            }
        }

        private void StopHovering()
        {
            if (!_hovering)
            {
                return;
            }
            _hovering = false;
            MouseEventHandler handler = MouseHoverStopped;
            if (handler != null)
            {
                handler(this, new MouseEventArgs(Mouse.PrimaryDevice, Environment.TickCount) { RoutedEvent = Mouse.MouseMoveEvent, Source = this });
            }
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
                // With no document this stub creates one, where AvalonEdit throws an
                // InvalidOperationException. AvalonEdit also clears the document's undo stack
                // after setting the text; this stub's TextDocument has no undo stack.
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

        /// <summary>
        /// Registers the highlighter only as a service of the text area and adds nothing to the
        /// line transformers, so no colouring reaches the screen. AvalonEdit also inserts a
        /// highlighting colorizer into the text view's line transformers.
        /// </summary>
        private void UpdateHighlighter()
        {
            IHighlightingDefinition definition = SyntaxHighlighting;
            _textArea.SetService(typeof(IHighlighter), definition != null && Document != null ? new DocumentHighlighter(Document, definition) : null);
        }
    }
}
