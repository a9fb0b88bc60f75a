namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Sens du tri d'une colonne.
    /// </summary>
    public enum SortDirection
    {
        Ascending,
        Descending,
    }
}
