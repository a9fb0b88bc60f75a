/*
 * Names the module that asks to show documents, as held in
 * ContexteVisualisationDocument.ModuleAppelant.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations
{
    /// <summary>
    /// Enumération GEDModuleAppelant (valeurs nommées par le code).
    /// </summary>
    public enum GEDModuleAppelant
    {
        /// <summary>
        /// Equals 0, so it is the value of an unset ModuleAppelant.
        /// </summary>
        ModuleComptaGene,
        Revision,
        Consultation,
        /// <summary>
        /// ModuleInconnu (3) and None (15) are distinct values, and neither is the default.
        /// </summary>
        ModuleInconnu,
        Balance,
        Balances,
        ComptaGenerale,
        ConsultationBalance,
        ConsultationJournal,
        ConsultationMvt,
        Consultations,
        ECRITURES,
        GLs,
        GrandLivre,
        ModuleParametrage,
        None,
        PCGCPT11,
        PlanComptable,
        SaisieEcritures
    }
}
