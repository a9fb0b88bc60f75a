using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.Interop
{
    /// <summary>
    /// Paramètres de la suppression des écritures d'un module demandée par le monde natif
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParametresSupprListeEcriModuleInterop
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Date de fin de la période des écritures supprimées
        /// </summary>
        [DataMember]
        public DateTime DateFinPeriodeSuppression { get; set; }

        /// <summary>
        /// La période de suppression est une période de situation
        /// </summary>
        [DataMember]
        public bool EstPeriodeSuppressionSituation { get; set; }

        /// <summary>
        /// Code de la provenance des écritures supprimées
        /// </summary>
        [DataMember]
        public int ProvenanceEcriture { get; set; }

        /// <summary>
        /// Module qui demande la suppression
        /// </summary>
        [DataMember]
        public ModuleAppelantV1 ModuleAppelant { get; set; }

        /// <summary>
        /// Codes des classes de journaux, séparés par des points-virgules
        /// </summary>
        [DataMember]
        public string LstClasseJournal { get; set; }
    }
}
