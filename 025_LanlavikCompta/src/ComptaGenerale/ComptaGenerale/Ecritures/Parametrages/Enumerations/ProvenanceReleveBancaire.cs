/*
 * Names the sources of a bank statement; each member's integer value is its position in
 * declaration order, starting from zero.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations
{
    /// <summary>
    /// Enumération ProvenanceReleveBancaire (valeurs nommées par le code).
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
        /// <summary>
        /// Value 7, not zero: a field of this type left at its default holds the first member
        /// instead.
        /// </summary>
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
