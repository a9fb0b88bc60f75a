namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Qualité d'impression d'une édition.
    /// </summary>
    public enum TypeQualiteEdition
    {
        Brouillon,
        Standard
    }
}
