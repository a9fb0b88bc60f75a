using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Shared item type for both the cash contribution list and the cash withdrawal list of
    /// ScenarioActualisationUI. Unlike the expense category item, it carries no VAT code.
    /// </summary>
    public class ScenarioActualisationCaisseCatApportSortieUI
    {
        #region Propriétés publiques
        /// <summary>
        /// Code du concept à actualiser
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// Libelle du concept à actualiser
        /// </summary>
        public string Libelle { get; set; }
        /// <summary>
        /// Numéro du compte cible à traiter
        /// </summary>
        public string NoCompte { get; set; }
        /// <summary>
        /// Type du concept à actualiser
        /// </summary>
        public ParametreActualisationConcept ConceptActualisationType { get; set; }
        #endregion
    }
}
