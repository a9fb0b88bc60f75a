// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: the toolkit's enumerations, with the values of their WPF 4 counterparts.
using System;

namespace Microsoft.Windows.Controls
{
    public enum DataGridSelectionMode
    {
        Single = 0,
        Extended = 1
    }

    public enum DataGridSelectionUnit
    {
        Cell = 0,
        FullRow = 1,
        CellOrRowHeader = 2
    }

    [Flags]
    public enum DataGridHeadersVisibility
    {
        None = 0,
        Column = 1,
        Row = 2,
        All = Row | Column
    }

    public enum DataGridGridLinesVisibility
    {
        All = 0,
        Horizontal = 1,
        None = 2,
        Vertical = 3
    }

    public enum DataGridEditingUnit
    {
        Cell = 0,
        Row = 1
    }

    public enum DataGridEditAction
    {
        Cancel = 0,
        Commit = 1
    }

    public enum DataGridLengthUnitType
    {
        Auto = 0,
        Pixel = 1,
        SizeToCells = 2,
        SizeToHeader = 3,
        Star = 4
    }

    public enum DataGridRowDetailsVisibilityMode
    {
        Collapsed = 0,
        Visible = 1,
        VisibleWhenSelected = 2
    }

    public enum DataGridClipboardCopyMode
    {
        None = 0,
        ExcludeHeader = 1,
        IncludeHeader = 2
    }

    public enum CalendarMode
    {
        Month = 0,
        Year = 1,
        Decade = 2
    }

    /// <summary>Destination of the data that a column gives for an export.</summary>
    public enum DataExportTarget
    {
        Clipboard = 0,
        ExcelXml = 1
    }
}
