using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Contient les libelle des categories de compte contenus dans la classe : Enumeration-CompteCategorieType.<br/>
    /// Le code est l'identifiant du type.
    /// </summary>
    public class ScenarioActualisationCategorieUI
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
        /// Nom de l'icone à utiliser
        /// </summary>
        public string NomIcone { get; set; }
        /// <summary>
        /// Type du concept à actualiser
        /// </summary>
        public ParametreActualisationConcept ConceptActualisationType { get; set; }
        #endregion
    }
}
