namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Destination d'un rapport de données d'une grille.
    /// </summary>
    public enum DataReportTarget
    {
        Unspecified,
        Excel
    }
}
