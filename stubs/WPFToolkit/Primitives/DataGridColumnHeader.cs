// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls.Primitives), which no package
// registry serves: the header of a column.
namespace Microsoft.Windows.Controls.Primitives
{
    public class DataGridColumnHeader : System.Windows.Controls.Primitives.DataGridColumnHeader
    {
        public new DataGridColumn Column
        {
            get { return base.Column as DataGridColumn; }
        }

        /// <summary>When true, the next click on the header does not sort the column.</summary>
        public bool SuppressClickEvent
        {
            get { return ToolkitInternals.Get<bool>(this, "SuppressClickEvent"); }
            set { ToolkitInternals.Set(this, "SuppressClickEvent", value); }
        }
    }
}
