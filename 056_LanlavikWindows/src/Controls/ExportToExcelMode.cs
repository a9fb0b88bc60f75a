namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode d'export vers Excel.
    /// </summary>
    public enum ExportToExcelMode
    {
        Local,
        Online
    }
}
