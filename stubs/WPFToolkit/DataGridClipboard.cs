// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: the clipboard types of the toolkit's grid (content of one cell; formats of a copy).
using System;
using System.Collections.ObjectModel;

namespace Microsoft.Windows.Controls
{
    /// <summary>Content of one cell, as the grid gives it to the clipboard.</summary>
    public struct DataGridClipboardCellContent
    {
        public DataGridClipboardCellContent(object item, DataGridColumn column, object content)
        {
            Item = item;
            Column = column;
            Content = content;
        }

        public object Item { get; private set; }

        public DataGridColumn Column { get; private set; }

        public object Content { get; private set; }
    }

    /// <summary>Formats (DataFormats names) that a copy of the grid puts on the clipboard.</summary>
    public class DataGridClipboardFormatsEventArgs : EventArgs
    {
        public DataGridClipboardFormatsEventArgs()
        {
            Formats = new Collection<string>();
        }

        public Collection<string> Formats { get; private set; }
    }
}
