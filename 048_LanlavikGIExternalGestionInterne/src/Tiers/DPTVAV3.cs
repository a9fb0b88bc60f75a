/*
 * Holds a company's VAT settings as four parallel groups: liability, chargeability, periodicity
 * and regime. Each group has a base id and label, plus an optional option id, label and start
 * date. Two filing values come last, a deposit-day limit and a declaration-realisation id with its
 * label.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPTVAV3
    {
        /// <summary>
        /// AssujettissementId, ExigibiliteId and RegimeId are non-nullable ints, so an absent value
        /// reads as 0 rather than null.
        /// </summary>
        [DataMember]
        public int AssujettissementId
        {
            get;
            set;
        }
        [DataMember]
        public string AssujettissementLibelle
        {
            get;
            set;
        }
        /// <summary>
        /// The option members are all nullable, so a group with no option leaves its option id,
        /// label and start date null together.
        /// </summary>
        [DataMember]
        public int? AssujettissementOptionId
        {
            get;
            set;
        }
        [DataMember]
        public string AssujettissementOptionLibelle
        {
            get;
            set;
        }
        /// <summary>
        /// Every option start date is a nullable DateTime, and nothing here orders it against the
        /// other groups' dates.
        /// </summary>
        [DataMember]
        public DateTime? AssujettissementOptionDateDebut
        {
            get;
            set;
        }
        [DataMember]
        public int ExigibiliteId
        {
            get;
            set;
        }
        [DataMember]
        public string ExigibiliteLibelle
        {
            get;
            set;
        }
        [DataMember]
        public int? ExigibiliteOptionId
        {
            get;
            set;
        }
        [DataMember]
        public string ExigibiliteOptionLibelle
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? ExigibiliteOptionDateDebut
        {
            get;
            set;
        }
        /// <summary>
        /// PeriodiciteId is the only base id declared as int?, so periodicity alone can be fully
        /// unknown.
        /// </summary>
        [DataMember]
        public int? PeriodiciteId
        {
            get;
            set;
        }
        [DataMember]
        public string PeriodiciteLibelle
        {
            get;
            set;
        }
        [DataMember]
        public int? PeriodiciteOptionId
        {
            get;
            set;
        }
        [DataMember]
        public string PeriodiciteOptionLibelle
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? PeriodiciteOptionDateDebut
        {
            get;
            set;
        }
        [DataMember]
        public int RegimeId
        {
            get;
            set;
        }
        [DataMember]
        public string RegimeLibelle
        {
            get;
            set;
        }
        [DataMember]
        public int? RegimeOptionId
        {
            get;
            set;
        }
        [DataMember]
        public string RegimeOptionLibelle
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? RegimeOptionDateDebut
        {
            get;
            set;
        }
        /// <summary>
        /// JourLimiteDepot is a nullable int, and the type enforces no range on it.
        /// </summary>
        [DataMember]
        public int? JourLimiteDepot
        {
            get;
            set;
        }
        /// <summary>
        /// The realisation id is nullable and its label may be null, as with the option pairs.
        /// </summary>
        [DataMember]
        public int? RealisationDeclarationId
        {
            get;
            set;
        }
        [DataMember]
        public string RealisationDeclarationLibelle
        {
            get;
            set;
        }
    }
}
