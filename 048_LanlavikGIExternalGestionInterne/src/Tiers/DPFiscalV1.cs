/*
 * Carries a company's tax-group settings and its date of moving to the real regime. Every member
 * is nullable, so unknown values stay null and are not defaulted to false or DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPFiscalV1
    {
        [DataMember]
        public Boolean? EstIntegrationFiscaleActive
        {
            get;
            set;
        }
        /// <summary>
        /// The perimeter comes as a numeric id plus its label, and nothing here keeps the two in
        /// step.
        /// </summary>
        [DataMember]
        public short? IntegrationFiscalePerimetreId
        {
            get;
            set;
        }
        [DataMember]
        public String IntegrationFiscalePerimetreLib
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? IntegrationFiscaleDateEntreeGroupe
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? IntegrationFiscaleDateSortieGroupe
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DatePassageReel
        {
            get;
            set;
        }
    }
}
