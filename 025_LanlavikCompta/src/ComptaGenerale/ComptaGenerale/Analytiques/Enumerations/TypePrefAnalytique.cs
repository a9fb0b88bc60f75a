namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations
{
    /// <summary>
    /// TypePrefAnalytique
    /// </summary>
    public enum TypePrefAnalytique
    {
        None
    }
}
