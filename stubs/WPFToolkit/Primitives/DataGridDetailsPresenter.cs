// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls.Primitives), which no package
// registry serves: the presenter of the details of a row.
namespace Microsoft.Windows.Controls.Primitives
{
    public class DataGridDetailsPresenter : System.Windows.Controls.Primitives.DataGridDetailsPresenter
    {
        /// <summary>Row whose details are shown.</summary>
        public DataGridRow DataGridRowOwner
        {
            get { return ToolkitInternals.Get<System.Windows.Controls.DataGridRow>(this, "DataGridRowOwner") as DataGridRow; }
        }

        /// <summary>Element made from the details template.</summary>
        public System.Windows.FrameworkElement DetailsElement
        {
            get { return ToolkitInternals.Get<System.Windows.FrameworkElement>(this, "DetailsElement"); }
        }
    }
}
