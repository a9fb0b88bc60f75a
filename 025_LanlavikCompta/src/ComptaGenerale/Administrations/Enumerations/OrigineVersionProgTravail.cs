namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Origine d'une version de programme de travail.
    /// </summary>
    public enum OrigineVersionProgTravail
    {
        Creation,
        Duplication,
        DirecteurProgTravail
    }
}
