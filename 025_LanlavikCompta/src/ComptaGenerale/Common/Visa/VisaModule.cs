/*
 * Approval state of a module within a dossier and a domain, with the collaborator and date for
 * setting and for withdrawing, a comment and a reference date; it has no Id member.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Visa
{
    [DataContract]
    public class VisaModule
    {
        [DataMember]
        public string CollaborateurPoseVisa { get; set; }

        [DataMember]
        public string CollaborateurRetraitVisa { get; set; }

        [DataMember]
        public string Commentaire { get; set; }

        /// <summary>
        /// The set and withdrawal dates are nullable; only DateReference always holds a value.
        /// </summary>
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
        public bool? Vise { get; set; }
    }
}
