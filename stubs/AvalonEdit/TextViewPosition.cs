// Stand-in for AvalonEdit (the WPF text editor component that the suite ships under the name
// Lanlavik.AvalonEdit; no package registry serves it): a position in the text view.
namespace Lanlavik.AvalonEdit
{
    /// <summary>
    /// Position in the text view: 1-based line and column.
    /// </summary>
    public struct TextViewPosition
    {
        public TextViewPosition(int line, int column)
            : this()
        {
            Line = line;
            Column = column;
        }

        public int Line { get; set; }

        public int Column { get; set; }
    }
}
