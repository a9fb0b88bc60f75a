namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Type de données d'une colonne pour le filtre de colonne.
    /// </summary>
    public enum DataTypeForFilter
    {
        StringOrList,
        Boolean,
        Date,
        Numeric,
        Time
    }
}
