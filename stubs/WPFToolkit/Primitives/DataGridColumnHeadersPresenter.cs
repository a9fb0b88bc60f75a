// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls.Primitives), which no package
// registry serves: the row of column headers, which makes the toolkit's column headers.
using System.Windows;

namespace Microsoft.Windows.Controls.Primitives
{
    public class DataGridColumnHeadersPresenter : System.Windows.Controls.Primitives.DataGridColumnHeadersPresenter
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DataGridColumnHeader();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is DataGridColumnHeader;
        }
    }
}
