/*
 * Names where a bank statement account's statements come from; CptReleveBancaireV1 stores one in
 * ProvenanceReleveBancaire.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.Parametrages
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
