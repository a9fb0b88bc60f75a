namespace Lanlavik.Compta.External
{
    /// <summary>
    /// Provenance d'un relevé bancaire
    /// </summary>
    public enum ProvenanceReleveBancaireV1
    {
        Manuel,
        Banque,
        Cfonb,
        Ofx,
        JournaliereCho,
        AtootCerfrance,
        TraitementAutomatique
    }
}
