/*
 * Names two charge natures, each paired with a description name and index.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    /// <summary>
    /// Implicit values 0 and 1 equal the indexes given to EnumValueDescription, so keep them in
    /// step when reordering members.
    /// </summary>
    [EnumDescription("ComptaGenerale.Contrat.Enumerations")]
    public enum EnumNatureChargeConsultationContratVisuel
    {
        /// <summary>
        /// Prestations Annexes
        /// </summary>
        [EnumValueDescription("PrestationsAnnexes", 0)]
        PrestationsAnnexes,

        /// <summary>
        /// Assurances
        /// </summary>
        [EnumValueDescription("Assurances", 1)]
        Assurances
    }

}
