// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls.Primitives), which no package
// registry serves: the header of a row.
namespace Microsoft.Windows.Controls.Primitives
{
    public class DataGridRowHeader : System.Windows.Controls.Primitives.DataGridRowHeader
    {
        /// <summary>Row that the header belongs to.</summary>
        public DataGridRow ParentRow
        {
            get { return ToolkitInternals.Get<System.Windows.Controls.DataGridRow>(this, "ParentRow") as DataGridRow; }
        }
    }
}
