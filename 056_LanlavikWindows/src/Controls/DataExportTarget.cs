namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Destination d'un export de données d'une grille.
    /// </summary>
    public enum DataExportTarget
    {
        Clipboard,
        ExcelXml
    }
}
