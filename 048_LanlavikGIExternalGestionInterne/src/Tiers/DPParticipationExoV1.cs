/*
 * Holds one year's figures for a stake the company holds in another entity: shares, direct and
 * indirect percentages, voting percentage and an optional tax-group block. Unlike V3, it
 * identifies the year by explicit start and end dates.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPParticipationExoV1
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
        /// <summary>
        /// Null when no tax group applies. Otherwise it carries the perimeter, group dates and
        /// detention percentages.
        /// </summary>
        [DataMember]
        public IntegrationFiscaleV1 IntegrationFiscale
        {
            get;
            set;
        }
        /// <summary>
        /// Both dates are non-nullable DateTime, so an exercise sent without them reads as
        /// DateTime.MinValue, not null.
        /// </summary>
        [DataMember]
        public DateTime DateDebutExercice
        {
            get;
            set;
        }
        [DataMember]
        public DateTime DateFinExercice
        {
            get;
            set;
        }
    }
}
