// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: what the suite's grid tells the toolkit about its cells.
namespace Microsoft.Windows.Controls
{
    public interface IExtendedWPFToolkitDataGrid
    {
        /// <summary>True when a template column of the cell's row holds a validation error.</summary>
        bool HasTemplateColumnInViolations(DataGridCell cell);
    }
}
