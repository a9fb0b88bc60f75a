namespace Lanlavik.Data.Query
{
    /// <summary>
    /// Sens de parcours d'une recherche dans une liste.
    /// </summary>
    public enum SearchOrientation
    {
        StartAtBeginning,
        ContinueToEnd,
        Ascending,
        Descending,
        Loop
    }
}
