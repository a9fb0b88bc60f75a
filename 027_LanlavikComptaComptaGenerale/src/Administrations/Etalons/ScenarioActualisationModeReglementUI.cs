using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Classe d'échange avec le cf pour l'initialisation des modes de règlement relatif à la caisse
    /// </summary>
    public class ScenarioActualisationModeReglementUI
    {
        /// <summary>
        /// Code du mode de règlement
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Libelle du mode de règlement
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Activation de la saisie du nombre de piece pour si le mr concerne des espèces
        /// </summary>
        public bool? EstActivationNombre { get; set; }

        /// <summary>
        /// Mode de règlement de la caisse (Euro/Devise/Alterne)
        /// </summary>
        public string Devise { get; set; }

        /// <summary>
        /// Type du concept à actualiser
        /// </summary>
        public ParametreActualisationConcept ConceptActualisationType { get; set; }
    }
}
