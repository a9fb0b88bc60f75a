/*
 * Holds the same tax-group and real-regime fields as DPFiscalV1, plus one extra flag. Being a
 * distinct data contract, it is not interchangeable with V1 on the wire even where their members
 * overlap.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPFiscalV3
    {
        [DataMember]
        public Boolean? EstIntegrationFiscaleActive
        {
            get;
            set;
        }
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
        /// <summary>
        /// This is the one member that V1 lacks. It is nullable, so null means unknown rather than
        /// false.
        /// </summary>
        [DataMember]
        public Boolean? EstEntrepriseRelevantDGE
        {
            get;
            set;
        }
    }
}
