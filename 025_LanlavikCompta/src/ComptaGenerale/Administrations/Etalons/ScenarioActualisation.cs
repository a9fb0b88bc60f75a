using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary> 
    /// Cette classe représente les en-tête d'un scénario d'actualisation 
    /// </summary>
    [DataContract]
    public class ScenarioActualisation
    {
        /// <summary>
        /// Identifiant du domaine du périmètre du dossier étalon - Fait partie de la PK
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public int DomaineEtalonId { get; set; }

        /// <summary>
        /// Identifiant du dossier étalon - Fait partie de la PK
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public System.Guid DossierEtalonId { get; set; }

        /// <summary>
        /// Identifiant du périmètre du dossier étalon - Fait partie de la PK
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public System.Guid PerimetreId { get; set; }

        /// <summary>
        /// Code fonctionnel du scénario d'actualisation - Fait partie de la PK
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public string Code { get; set; }

        /// <summary>
        /// Libellé du scénario d'actualisation
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Date de modification du scénario d'actualisation
        /// </summary>
        [DataMember]
        public System.DateTime DateModification { get; set; }

        /// <summary>
        /// Cet objet représente la mise à jour du plan comptable.
        /// </summary>
        [DataMember]
        public bool PlanComptableMajSousCpt { get; set; }

        /// <summary>
        /// Mode d'exécution du scénario d'actualisation
        /// </summary>
        [DataMember]
        public ModeExecutionScenario ModeExecutionScenario { get; set; }

        /// <summary>
        /// Mode d'exercice du scénario d'actualisation
        /// </summary>
        [DataMember]
        public ModeExerciceScenario ModeExerciceScenario { get; set; }

        /// <summary>
        /// Mode dossier du scénario d'actualisation
        /// </summary>
        [DataMember]
        public ModeDossierScenario ModeDossierScenario { get; set; }

        /// <summary>
        /// Liste des codes des paramètres du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeParametreActualisationCode { get; set; }

        /// <summary>
        /// Liste des codes des tva du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeScenarioActualisationTvaCode { get; set; }

        /// <summary>
        /// Liste des codes des quantités du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeScenarioActualisationQuantiteCode { get; set; }

        /// <summary>
        /// Liste des codes des journaux du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeScenarioActualisationJournalCode { get; set; }

        /// <summary>
        /// Liste des codes des rubrique du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeScenarioActualisationRubriqueCode { get; set; }

        /// <summary>
        /// Liste des codes des catégories du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeScenarioActualisationCategorieCode { get; set; }

        /// <summary>
        /// Liste des favoris du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<ScenarioActualisationFavori> ListeScenarioActualisationFavori { get; set; }

        /// <summary>
        /// Each axis carries its own activity codes and update flag, so activities are chosen per
        /// axis and not at scenario level.
        /// </summary>
        [DataMember]
        public List<ScenarioActualisationAxe> ListeScenarioActualisationAxe { get; set; }

        /// <summary>
        /// Liste des ScenarioActualisationCompte du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<ScenarioActualisationCompte> ListePlanComptableScenarioActualisationCompte { get; set; }

        /// <summary>
        /// Liste des codes des catégories de dépenses du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeScenarioActualisationCaisseCategorieDepenseCode { get; set; }

        /// <summary>
        /// Liste des codes des catégories d'apports du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeScenarioActualisationCaisseCategorieApportCode { get; set; }

        /// <summary>
        /// Liste des codes des catégories de sorties du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeScenarioActualisationCaisseCategorieSortieCode { get; set; }

        /// <summary>
        /// Liste des codes des modes de réglement du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeScenarioActualisationCaisseModeReglementCode { get; set; }

    }
}
