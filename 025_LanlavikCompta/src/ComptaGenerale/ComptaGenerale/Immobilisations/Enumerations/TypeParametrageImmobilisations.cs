namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations
{
    /// <summary>
    /// TypeParametrageImmobilisations
    /// </summary>
    public enum TypeParametrageImmobilisations
    {
        JournalGenerationEcritures,
        ZoneActivationImmobilisationsWeb
    }
}
