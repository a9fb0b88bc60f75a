using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    /// <summary>
    /// Paramètres de l'export du fichier des écritures comptables (FEC) d'un exercice, avec les réponses aux questions posées avant l'export.
    /// </summary>
    [DataContract]
    public class ExportFichierFECParam
    {
        /// <summary>
        /// Dossier exporté.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Exercice exporté.
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Début de la période exportée.
        /// </summary>
        [DataMember]
        public DateTime DtDebut { get; set; }

        /// <summary>
        /// Fin de la période exportée.
        /// </summary>
        [DataMember]
        public DateTime DtFin { get; set; }

        /// <summary>
        /// Répertoire où le fichier est écrit.
        /// </summary>
        [DataMember]
        public string RepertoireExport { get; set; }

        /// <summary>
        /// Réponse à la question sur l'absence d'à-nouveaux de transfert de solde.
        /// </summary>
        [DataMember]
        public bool ReponseAbsenceANDeTransfertSolde { get; set; }

        /// <summary>
        /// Réponse à la question sur la présence d'à-nouveaux non validés.
        /// </summary>
        [DataMember]
        public bool ReponsePresenceANNonValide { get; set; }

        /// <summary>
        /// Réponse à la question sur la présence d'écritures non validées.
        /// </summary>
        [DataMember]
        public bool ReponsePresenceEcritureNonValidee { get; set; }
    }
}
