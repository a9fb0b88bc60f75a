/*
 * Holds the same stake figures as DPParticipationExoV1. It swaps the exercise dates for a
 * PeriodeId and the tax block for IntegrationFiscaleV3.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPParticipationExoV3
    {
        [DataMember]
        public decimal? NbPartsActions
        {
            get;
            set;
        }
        [DataMember]
        public decimal? PourcDetentionDirecte
        {
            get;
            set;
        }
        [DataMember]
        public decimal? PourcDetentionIndirecte
        {
            get;
            set;
        }
        [DataMember]
        public decimal? PourcDroitsVote
        {
            get;
            set;
        }
        [DataMember]
        public IntegrationFiscaleV3 IntegrationFiscale
        {
            get;
            set;
        }
        /// <summary>
        /// PeriodeId is non-nullable, so an entry without one reads as Guid.Empty, and entries are
        /// matched to periods through it.
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }
    }
}
