namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations
{
    /// <summary>
    /// Enumération TypePrefAnalytique (valeurs nommées par le code).
    /// </summary>
    public enum TypePrefAnalytique
    {
        None
    }
}
