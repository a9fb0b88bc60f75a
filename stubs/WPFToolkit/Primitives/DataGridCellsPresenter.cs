// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls.Primitives), which no package
// registry serves: the panel of the cells of a row, which makes the toolkit's cells.
using System.Windows;

namespace Microsoft.Windows.Controls.Primitives
{
    public class DataGridCellsPresenter : System.Windows.Controls.Primitives.DataGridCellsPresenter
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DataGridCell();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is DataGridCell;
        }
    }
}
