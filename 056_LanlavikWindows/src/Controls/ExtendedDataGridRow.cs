namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Ligne d'une <see cref="ExtendedDataGrid"/> : cible des styles de lignes des écrans, qui suivent son
    /// état d'édition et de sélection.
    /// </summary>
    public class ExtendedDataGridRow : Microsoft.Windows.Controls.DataGridRow
    {
    }
}
