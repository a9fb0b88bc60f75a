using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>
    /// Classe associant un type de traitement à son nb de ligne de reporting pour une consultation de reportings, décrivant un rapport de traitement
    /// </summary>
    public class TypeTraitementAvecComptageUI
    {
        /// <summary>
        /// Type de traitement du reporting
        /// </summary>
        [Key]
        public EnumTreatmentType TypeTraitement { get; set; }

        /// <summary>
        /// Nb rapports de traitement du reporting
        /// </summary>
        public int NbRapports { get; set; }
    }
}
