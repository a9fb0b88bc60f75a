// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls.Primitives), which no package
// registry serves: the virtualizing panel of the rows of the grid.
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Windows.Controls.Primitives
{
    public class DataGridRowsPresenter : System.Windows.Controls.Primitives.DataGridRowsPresenter
    {
        /// <summary>Grid whose rows the panel holds.</summary>
        public DataGrid Owner
        {
            get { return ItemsControl.GetItemsOwner(this) as DataGrid; }
        }

        /// <summary>Scrolls the row of the given index into view, generating it if needed.</summary>
        public void BringIndexIntoViewPublic(int index)
        {
            BringIndexIntoView(index);
        }

        /// <summary>Scrolls the given part of a group into view.</summary>
        public Rect MakeVisible(GroupItem groupItem, Rect rectangle)
        {
            groupItem.BringIntoView(rectangle);
            return rectangle;
        }
    }
}
