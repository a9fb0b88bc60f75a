namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations
{
    /// <summary>
    /// Enumération TypeParametrageImmobilisations (valeurs nommées par le code).
    /// </summary>
    public enum TypeParametrageImmobilisations
    {
        JournalGenerationEcritures,
        ZoneActivationImmobilisationsWeb
    }
}
