// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: the parts of the grid that a property change is sent to (the values of the WPF 4 grid, plus
// the toolkit's presenters of the frozen columns on either side).
using System;

namespace Microsoft.Windows.Controls
{
    [Flags]
    public enum NotificationTarget
    {
        None = 0x00,
        Cells = 0x01,
        CellsPresenter = 0x02,
        Columns = 0x04,
        ColumnCollection = 0x08,
        ColumnHeaders = 0x10,
        ColumnHeadersPresenter = 0x20,
        DataGrid = 0x40,
        DetailsPresenter = 0x80,
        RefreshCellContent = 0x100,
        RowHeaders = 0x200,
        Rows = 0x400,
        All = 0xFFF,
        PresentersFromLeftFrozen = 0x1000,
        PresentersFromRightFrozen = 0x2000
    }
}
