using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Classe d'échange avec le cf pour l'initialisation des favoris s'ils existent dans les scenarios d'actualisation
    /// </summary>
    public class ScenarioActualisationFavoriUI
    {
        /// <summary>
        /// Lien du favori à initialiser
        /// </summary>
        public ScenarioActualisationLienFavori LienFavori { get; set; }

        /// <summary>
        /// Libelle du favori à initialiser
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Origine du favori (Menu favori / menu fonction associé à l'objet)
        /// </summary>
        public ProvenanceFavoris ProvenanceFavori { get; set; }

        /// <summary>
        /// Type du concept à actualiser
        /// </summary>
        public ParametreActualisationConcept ConceptActualisationType { get; set; }
    }
}
