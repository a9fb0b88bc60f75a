/*
 * Approval state of one entity within a dossier and a domain. It records who set and who withdrew
 * the approval and when, a reference date, and an approval flag.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Visa
{
    [DataContract]
    public class VisaEntite
    {
        [DataMember]
        public string CollaborateurPoseVisa { get; set; }

        [DataMember]
        public string CollaborateurRetraitVisa { get; set; }

        [DataMember]
        public DateTime? DatePoseVisa { get; set; }

        [DataMember]
        public DateTime DateReference { get; set; }

        [DataMember]
        public DateTime? DateRetraitVisa { get; set; }

        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Nullable, so the flag has three states: true, false, or null when it was never set.
        /// </summary>
        [DataMember]
        public bool? Vise { get; set; }
    }
}
