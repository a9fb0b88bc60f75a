// Stand-in for AvalonEdit (the WPF text editor component that the suite ships under the name
// Lanlavik.AvalonEdit; no package registry serves it): the search panel of a text area. Ctrl+F opens
// a search box over the area (with the selected text); typing selects the first match from the
// caret, Enter or F3 the next one, Shift+Enter or Shift+F3 the previous one (case ignored); Escape
// closes the box and gives the focus back to the area.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Lanlavik.AvalonEdit.Editing;

namespace Lanlavik.AvalonEdit
{
    /// <summary>
    /// Search panel of a text area.
    /// </summary>
    public sealed class SearchPanel
    {
        private readonly TextArea _textArea;
        private readonly Popup _popup;
        private readonly TextBox _searchBox;

        private SearchPanel(TextArea textArea)
        {
            _textArea = textArea;
            _searchBox = new TextBox { MinWidth = 160 };
            _searchBox.TextChanged += (s, e) => Find(true, _textArea.SelectionStart);
            _searchBox.PreviewKeyDown += SearchBox_PreviewKeyDown;
            // A popup over the text area stands in for AvalonEdit's search panel, which is a
            // control shown in the text area's adorner layer.
            _popup = new Popup
            {
                Child = new Border { BorderThickness = new Thickness(1), BorderBrush = SystemColors.ActiveBorderBrush, Background = SystemColors.ControlBrush, Padding = new Thickness(2), Child = _searchBox },
                PlacementTarget = textArea,
                Placement = PlacementMode.Relative,
                StaysOpen = true
            };
            _textArea.PreviewKeyDown += TextArea_PreviewKeyDown;
        }

        /// <summary>
        /// Installs a search panel on the text area.
        /// </summary>
        public static SearchPanel Install(TextArea textArea)
        {
            if (textArea == null)
            {
                throw new ArgumentNullException("textArea");
            }
            return new SearchPanel(textArea);
        }

        /// <summary>
        /// Read-only in this stub; AvalonEdit's SearchPattern can also be set.
        /// </summary>
        public string SearchPattern
        {
            get { return _searchBox.Text; }
        }

        public void Open()
        {
            if (_textArea.SelectionLength > 0 && _textArea.SelectedText.IndexOfAny(new[] { '\r', '\n' }) < 0)
            {
                _searchBox.Text = _textArea.SelectedText;
            }
            _popup.HorizontalOffset = System.Math.Max(0, _textArea.ActualWidth - 180);
            _popup.IsOpen = true;
            _searchBox.SelectAll();
            _searchBox.Focus();
        }

        public void Close()
        {
            _popup.IsOpen = false;
            _textArea.Focus();
        }

        public void FindNext()
        {
            Find(true, _textArea.SelectionStart + System.Math.Max(_textArea.SelectionLength, 1));
        }

        public void FindPrevious()
        {
            Find(false, _textArea.SelectionStart - 1);
        }

        /// <summary>
        /// Matches plain text with case ignored and selects only the match it finds, wrapping to
        /// the other end when none is left. AvalonEdit's panel also offers match-case, whole-word
        /// and regex options and marks every match in the view.
        /// </summary>
        private void Find(bool forward, int from)
        {
            string pattern = SearchPattern;
            string text = _textArea.Text ?? string.Empty;
            if (string.IsNullOrEmpty(pattern) || text.Length == 0)
            {
                return;
            }
            int index;
            if (forward)
            {
                from = System.Math.Max(0, System.Math.Min(from, text.Length));
                index = text.IndexOf(pattern, from, StringComparison.CurrentCultureIgnoreCase);
                if (index < 0)
                {
                    index = text.IndexOf(pattern, StringComparison.CurrentCultureIgnoreCase);
                }
            }
            else
            {
                index = from >= 0 ? text.LastIndexOf(pattern, System.Math.Min(from, text.Length - 1), StringComparison.CurrentCultureIgnoreCase) : -1;
                if (index < 0)
                {
                    index = text.LastIndexOf(pattern, StringComparison.CurrentCultureIgnoreCase);
                }
            }
            if (index >= 0)
            {
                _textArea.Select(index, pattern.Length);
                int line = _textArea.GetLineIndexFromCharacterIndex(index);
                if (line >= 0)
                {
                    _textArea.ScrollToLine(line);
                }
            }
        }

        private void TextArea_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F && Keyboard.Modifiers == ModifierKeys.Control)
            {
                Open();
                e.Handled = true;
            }
            else if (e.Key == Key.F3 && !string.IsNullOrEmpty(SearchPattern))
            {
                if (Keyboard.Modifiers == ModifierKeys.Shift)
                {
                    FindPrevious();
                }
                else
                {
                    FindNext();
                }
                e.Handled = true;
            }
            else if (e.Key == Key.Escape && _popup.IsOpen)
            {
                Close();
                e.Handled = true;
            }
        }

        private void SearchBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
                case Key.F3:
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        FindPrevious();
                    }
                    else
                    {
                        FindNext();
                    }
                    e.Handled = true;
                    break;
                case Key.Escape:
                    Close();
                    e.Handled = true;
                    break;
            }
        }
    }
}
