namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations
{
    /// <summary>
    /// ProvenanceReleveBancaire
    /// </summary>
    public enum ProvenanceReleveBancaire
    {
        AtootCerfrance,
        Banque,
        Cfonb,
        JournaliereCho,
        Manuel,
        Ofx,
        TraitementAutomatique,
        AucuneProvenance,
        BellatroIntegrale,
        BudgetInsight,
        JalneNor_QET,
        JalneNor_RIB,
        JeDeclare,
        Plateforme,
        ScrappingEBicsiril,
        SycomoreReleves,
        SycomoreSpi
    }
}
