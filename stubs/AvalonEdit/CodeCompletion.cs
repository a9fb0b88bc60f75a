// Stand-in for AvalonEdit (the WPF text editor component that the suite ships under the name
// Lanlavik.AvalonEdit; no package registry serves it): code completion. A completion window opens
// under the caret of a text area with the list of the completion data; the list follows what is
// typed after the window opened (filtered or only selected), and the chosen data completes the
// segment typed since then on Enter, Tab, a double click or a request of the editor.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Lanlavik.AvalonEdit.Document;
using Lanlavik.AvalonEdit.Editing;

namespace Lanlavik.AvalonEdit.CodeCompletion
{
    /// <summary>
    /// Data of one completion entry.
    /// </summary>
    public interface ICompletionData
    {
        ImageSource Image { get; }

        string Text { get; }

        object Content { get; }

        object Description { get; }

        double Priority { get; }

        /// <summary>
        /// Replaces the completion segment of the text area with this entry.
        /// </summary>
        void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs);
    }

    /// <summary>
    /// List of the completion data shown by a completion window.
    /// </summary>
    public class CompletionList : ListBox
    {
        private readonly ObservableCollection<ICompletionData> _completionData = new ObservableCollection<ICompletionData>();

        public CompletionList()
        {
            IsFiltering = true;
            DisplayMemberPath = "Content";
            ItemsSource = _completionData;
            MouseDoubleClick += (s, e) => RequestInsertion(e);
            SelectionChanged += (s, e) => ToolTip = SelectedItem is ICompletionData ? ((ICompletionData)SelectedItem).Description : null;
        }

        /// <summary>
        /// True: only the entries containing the typed text are shown; false: the first entry
        /// starting with it is selected.
        /// </summary>
        public bool IsFiltering { get; set; }

        public IList<ICompletionData> CompletionData
        {
            get { return _completionData; }
        }

        /// <summary>
        /// Raised when the selected entry is to be inserted.
        /// </summary>
        internal event EventHandler InsertionRequested;

        internal ICompletionData SelectedCompletionData
        {
            get { return SelectedItem as ICompletionData; }
        }

        public void RequestInsertion(EventArgs e)
        {
            EventHandler handler = InsertionRequested;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Shows the entries that match the text typed since the window opened.
        /// </summary>
        internal void SelectItem(string text)
        {
            text = text ?? string.Empty;
            if (IsFiltering)
            {
                Items.Filter = o => text.Length == 0 || (((ICompletionData)o).Text ?? string.Empty).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
            }
            ICompletionData choisi = Items.Cast<ICompletionData>()
                .Where(d => (d.Text ?? string.Empty).StartsWith(text, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(d => d.Priority)
                .FirstOrDefault() ?? Items.Cast<ICompletionData>().FirstOrDefault();
            SelectedItem = choisi;
            if (choisi != null)
            {
                ScrollIntoView(choisi);
            }
        }

        internal void MoveSelection(int delta)
        {
            if (Items.Count > 0)
            {
                SelectedIndex = Math.Max(0, Math.Min(Items.Count - 1, SelectedIndex + delta));
                ScrollIntoView(SelectedItem);
            }
        }
    }

    /// <summary>
    /// Window of the completion list, under the caret of a text area.
    /// </summary>
    public class CompletionWindow : Window
    {
        private readonly TextArea _textArea;

        public CompletionWindow(TextArea textArea)
        {
            if (textArea == null)
            {
                throw new ArgumentNullException("textArea");
            }
            _textArea = textArea;
            StartOffset = EndOffset = textArea.Caret.Offset;
            CompletionList = new CompletionList();
            Content = CompletionList;
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            ShowActivated = false;
            SizeToContent = SizeToContent.WidthAndHeight;
            MaxHeight = 300;
            Owner = Window.GetWindow(textArea);
            WindowStartupLocation = WindowStartupLocation.Manual;
            PlacerSousLeCurseur();

            CompletionList.InsertionRequested += CompletionList_InsertionRequested;
            _textArea.TextChanged += TextArea_TextChanged;
            _textArea.PreviewKeyDown += TextArea_PreviewKeyDown;
            _textArea.LostKeyboardFocus += TextArea_LostKeyboardFocus;
            Loaded += (s, e) => CompletionList.SelectItem(TexteSaisi());
        }

        public CompletionList CompletionList { get; private set; }

        /// <summary>
        /// Start of the segment that the chosen entry replaces (the caret when the window opened).
        /// </summary>
        private int StartOffset { get; set; }

        /// <summary>
        /// End of the segment that the chosen entry replaces (follows the caret).
        /// </summary>
        private int EndOffset { get; set; }

        protected override void OnClosed(EventArgs e)
        {
            CompletionList.InsertionRequested -= CompletionList_InsertionRequested;
            _textArea.TextChanged -= TextArea_TextChanged;
            _textArea.PreviewKeyDown -= TextArea_PreviewKeyDown;
            _textArea.LostKeyboardFocus -= TextArea_LostKeyboardFocus;
            base.OnClosed(e);
        }

        private string TexteSaisi()
        {
            int longueur = EndOffset - StartOffset;
            return longueur > 0 && EndOffset <= _textArea.Document.TextLength ? _textArea.Document.GetText(StartOffset, longueur) : string.Empty;
        }

        private void PlacerSousLeCurseur()
        {
            Rect rect = _textArea.GetRectFromCharacterIndex(Math.Min(_textArea.Caret.Offset, _textArea.Text.Length));
            if (rect.IsEmpty || PresentationSource.FromVisual(_textArea) == null)
            {
                return;
            }
            Point point = _textArea.PointToScreen(rect.BottomLeft);
            Left = point.X;
            Top = point.Y;
        }

        private void TextArea_TextChanged(object sender, TextChangedEventArgs e)
        {
            EndOffset = _textArea.Caret.Offset;
            if (EndOffset < StartOffset)
            {
                Close();
                return;
            }
            CompletionList.SelectItem(TexteSaisi());
        }

        private void TextArea_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Up:
                    CompletionList.MoveSelection(-1);
                    e.Handled = true;
                    break;
                case Key.Down:
                    CompletionList.MoveSelection(1);
                    e.Handled = true;
                    break;
                case Key.PageUp:
                    CompletionList.MoveSelection(-10);
                    e.Handled = true;
                    break;
                case Key.PageDown:
                    CompletionList.MoveSelection(10);
                    e.Handled = true;
                    break;
                case Key.Enter:
                case Key.Tab:
                    CompletionList.RequestInsertion(e);
                    e.Handled = true;
                    break;
                case Key.Escape:
                    Close();
                    e.Handled = true;
                    break;
            }
        }

        private void TextArea_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!IsKeyboardFocusWithin)
            {
                Close();
            }
        }

        private void CompletionList_InsertionRequested(object sender, EventArgs e)
        {
            ICompletionData data = CompletionList.SelectedCompletionData;
            Close();
            if (data != null)
            {
                EndOffset = Math.Min(Math.Max(EndOffset, StartOffset), _textArea.Document.TextLength);
                data.Complete(_textArea, new SegmentCompletion(StartOffset, EndOffset - StartOffset), e);
            }
        }

        private sealed class SegmentCompletion : ISegment
        {
            public SegmentCompletion(int offset, int length)
            {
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
    }
}
