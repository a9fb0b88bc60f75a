/*
 * Holds the same start and end capital figures as DPJuridiqueExoV1 and adds a PeriodeId. That id
 * lets several fiscal years sit in one list in DPJuridiqueV3, where V1 held only a single year.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPJuridiqueExoV3
    {
        /// <summary>
        /// Start-of-year members come first, then the end-of-year members mirror them one for one.
        /// </summary>
        [DataMember]
        public decimal? CapitalDebutExoNbParts
        {
            get;
            set;
        }
        [DataMember]
        public decimal? CapitalDebutExoNbVotes
        {
            get;
            set;
        }
        [DataMember]
        public decimal? CapitalDebutExoMontant
        {
            get;
            set;
        }
        [DataMember]
        public decimal? CapitalDebutExoValeurPart
        {
            get;
            set;
        }
        /// <summary>
        /// Associate counts stay nullable integers here, as in V1.
        /// </summary>
        [DataMember]
        public int? CapitalDebutExoNbAssociesPhysiques
        {
            get;
            set;
        }
        [DataMember]
        public int? CapitalDebutExoNbAssociesMoraux
        {
            get;
            set;
        }
        [DataMember]
        public decimal? CapitalFinExoNbParts
        {
            get;
            set;
        }
        [DataMember]
        public decimal? CapitalFinExoNbVotes
        {
            get;
            set;
        }
        [DataMember]
        public decimal? CapitalFinExoMontant
        {
            get;
            set;
        }
        [DataMember]
        public decimal? CapitalFinExoValeurPart
        {
            get;
            set;
        }
        [DataMember]
        public int? CapitalFinExoNbAssociesPhysiques
        {
            get;
            set;
        }
        [DataMember]
        public int? CapitalFinExoNbAssociesMoraux
        {
            get;
            set;
        }
        /// <summary>
        /// PeriodeId is a non-nullable Guid. An entry sent without it reads as Guid.Empty, so
        /// several such entries cannot be told apart by period.
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }
    }
}
