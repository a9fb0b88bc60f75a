/*
 * Describes one associate's holding for a fiscal year: vote and share counts by type of ownership,
 * direct and indirect percentages, and an optional nested tax-group block. Every figure is a
 * nullable decimal, so an absent value stays distinct from zero.
 */
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPAssocieExoV1
    {
        /// <summary>
        /// The counts are decimals rather than integers, so fractional numbers of shares or votes
        /// can be carried.
        /// </summary>
        [DataMember]
        public decimal? NbDroitsVote
        {
            get;
            set;
        }
        [DataMember]
        public decimal? NbPartsActions
        {
            get;
            set;
        }
        [DataMember]
        public decimal? NbPartsNuePropriete
        {
            get;
            set;
        }
        [DataMember]
        public decimal? NbPartsUsufruit
        {
            get;
            set;
        }
        [DataMember]
        public decimal? NbPartsPleinePropriete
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
        public decimal? PourcDetentionNuePropriete
        {
            get;
            set;
        }
        [DataMember]
        public decimal? PourcDetentionUsufruit
        {
            get;
            set;
        }
        [DataMember]
        public decimal? PourcDetentionPleinePropriete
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
        /// <summary>
        /// This nests IntegrationFiscaleV1, which has its own perimeter, group dates and
        /// percentages, and it is null when no tax group applies.
        /// </summary>
        [DataMember]
        public IntegrationFiscaleV1 IntegrationFiscale
        {
            get;
            set;
        }
    }
}
