/*
 * Holds a company's capital at the start and at the end of a fiscal year. The two halves mirror
 * each other: share count, vote count, amount, unit value, and counts of natural-person and
 * legal-entity associates.
 */
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPJuridiqueExoV1
    {
        /// <summary>
        /// Share and vote counts and amounts are nullable decimals, so a missing figure is null
        /// rather than zero.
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
        /// <summary>
        /// ValeurPart is stored as its own field and is not computed from amount and share count,
        /// so the two can disagree.
        /// </summary>
        [DataMember]
        public decimal? CapitalDebutExoValeurPart
        {
            get;
            set;
        }
        /// <summary>
        /// The associate counts are nullable integers, unlike the decimal share counts above.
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

    }
}
