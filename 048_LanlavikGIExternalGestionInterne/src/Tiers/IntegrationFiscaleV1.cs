/*
 * Describes a company's place in a tax-integration group. It holds the perimeter id and label, the
 * group entry and exit dates, and the indirect, direct and group detention percentages. Every
 * member is nullable.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class IntegrationFiscaleV1
    {
        [DataMember]
        public short? PerimetreId
        {
            get;
            set;
        }
        [DataMember]
        public string PerimetreLib
        {
            get;
            set;
        }
        /// <summary>
        /// A null exit date leaves the company still inside the group.
        /// </summary>
        [DataMember]
        public DateTime? DateEntreeGroupe
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DateSortieGroupe
        {
            get;
            set;
        }
        /// <summary>
        /// The three percentages are stored independently, and none is computed from the others.
        /// </summary>
        [DataMember]
        public decimal? PourcDetentionIndirecte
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
        public decimal? PourcDetentionGroupe
        {
            get;
            set;
        }
    }
}
