using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Scénario d'harmonisation des dossiers avec leurs correspondances.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ScenarioHarmonisation
    {
        /// <summary>
        /// Identifiant du dossier du scénario
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Domaine de compta du scénario
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant du périmètre du scénario
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Code du scénario
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé du scénario
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Date de dernière modification
        /// </summary>
        [DataMember]
        public DateTime? DateModif { get; set; }

        /// <summary>
        /// Commentaire du scénario
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }

        /// <summary>
        /// Code du dossier étalon source
        /// </summary>
        [DataMember]
        public string CodeDossierEtalonSource { get; set; }

        /// <summary>
        /// Mode d'exécution du scénario
        /// </summary>
        [DataMember]
        public ModeExecutionScenario ModeExecution { get; set; }

        /// <summary>
        /// Lieu d'exécution du scénario
        /// </summary>
        [DataMember]
        public LieuExecutionScenario LieuExecution { get; set; }

        /// <summary>
        /// Active l'harmonisation des comptes
        /// </summary>
        [DataMember]
        public bool EstActiverHarmoComptes { get; set; }

        /// <summary>
        /// Active l'harmonisation des journaux
        /// </summary>
        [DataMember]
        public bool EstActiverHarmoJournaux { get; set; }

        /// <summary>
        /// Active l'harmonisation des codes TVA
        /// </summary>
        [DataMember]
        public bool EstActiverHarmoCodeTVA { get; set; }

        /// <summary>
        /// Active l'harmonisation des activités analytiques
        /// </summary>
        [DataMember]
        public bool EstActiverHarmoActivitesAna { get; set; }

        /// <summary>
        /// Active l'harmonisation des quantités analytiques
        /// </summary>
        [DataMember]
        public bool EstActiverHarmoQuantitesAna { get; set; }

        /// <summary>
        /// Génère la balance de situation N-1
        /// </summary>
        [DataMember]
        public bool EstGenererBalanceSituationN1 { get; set; }

        /// <summary>
        /// Génère la balance de situation N-2
        /// </summary>
        [DataMember]
        public bool EstGenererBalanceSituationN2 { get; set; }

        /// <summary>
        /// Traite tous les dossiers
        /// </summary>
        [DataMember]
        public bool EstTraiterTousDossiers { get; set; }

        /// <summary>
        /// Codes des dossiers à traiter
        /// </summary>
        [DataMember]
        public List<string> ListeDossiersATraiter { get; set; }

        /// <summary>
        /// Correspondances de comptes
        /// </summary>
        [DataMember]
        public List<CorrespondanceComptes> ListeCorrespondanceComptes { get; set; }

        /// <summary>
        /// Correspondances de journaux
        /// </summary>
        [DataMember]
        public List<CorrespondanceJournaux> ListeCorrespondanceJournaux { get; set; }

        /// <summary>
        /// Correspondances de codes TVA
        /// </summary>
        [DataMember]
        public List<CorrespondanceTVA> ListeCorrespondanceTVA { get; set; }

        /// <summary>
        /// Correspondances d'activités analytiques
        /// </summary>
        [DataMember]
        public List<CorrespondanceActivites> ListeCorrespondanceActivites { get; set; }

        /// <summary>
        /// Correspondances de quantités analytiques
        /// </summary>
        [DataMember]
        public List<CorrespondanceQuantites> ListeCorrespondanceQuantites { get; set; }
    }
}
