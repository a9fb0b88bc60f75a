using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Periodes
{
    /// <summary>
    /// Visa d'une période échangée
    /// </summary>
    [DataContract]
    public class PerioVisaV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de la période
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Code de l'état du visa
        /// </summary>
        [DataMember]
        public int EtatVisaId { get; set; }

        /// <summary>
        /// Date de pose du visa
        /// </summary>
        [DataMember]
        public DateTime? DtPoseVisa { get; set; }

        /// <summary>
        /// Date de retrait du visa
        /// </summary>
        [DataMember]
        public DateTime? DtRetraitVisa { get; set; }

        /// <summary>
        /// Utilisateur ayant posé le visa
        /// </summary>
        [DataMember]
        public string UtilisateurPoseVisa { get; set; }

        /// <summary>
        /// Utilisateur ayant retiré le visa
        /// </summary>
        [DataMember]
        public string UtilisateurRetraitVisa { get; set; }
    }
}
