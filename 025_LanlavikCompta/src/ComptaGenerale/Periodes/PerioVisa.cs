using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// Visa période.
    /// </summary>
    [DataContract]
    public class PerioVisa
    {
        /// <summary>
        /// Dossier Id.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Période Id.
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Id de l'état du visa.
        /// </summary>
        [DataMember]
        public EtatVisa EtatVisaId { get; set; }

        /// <summary>
        /// Date de pose du visa.
        /// </summary>
        [DataMember]
        public DateTime? DtPoseVisa { get; set; }

        /// <summary>
        /// Date de retrait du visa.
        /// </summary>
        [DataMember]
        public DateTime? DtRetraitVisa { get; set; }

        /// <summary>
        /// Utilisateur ayant posé le visa.
        /// </summary>
        [DataMember]
        public string UtilisateurPoseVisa { get; set; }

        /// <summary>
        /// Utilisateur ayant retiré le visa.
        /// </summary>
        [DataMember]
        public string UtilisateurRetraitVisa { get; set; }
    }
}
