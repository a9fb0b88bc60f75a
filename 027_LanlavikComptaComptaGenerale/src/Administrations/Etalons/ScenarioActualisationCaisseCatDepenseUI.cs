using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Contient les libelle des categories de depenses contenus dans la classe : Enumeration-CaisseCategorieDepenseType.<br/>
    /// Le code est l'identifiant du type.
    /// </summary>
    public class ScenarioActualisationCaisseCatDepenseUI
    {
        #region Propriétés publiques
        /// <summary>
        /// Code du concept à actualiser
        /// </summary>
        public String Code { get; set; }
        /// <summary>
        /// Libelle du concept à actualiser
        /// </summary>
        public String Libelle { get; set; }
        /// <summary>
        /// Numéro du compte cible à traiter
        /// </summary>
        public String NoCompte { get; set; }
        /// <summary>
        ///  code de la TVA
        /// </summary>
        public String CodeTva { get; set; }

        /// <summary>
        /// Type du concept à actualiser
        /// </summary>
        public ParametreActualisationConcept ConceptActualisationType { get; set; }
        #endregion
    }
}
