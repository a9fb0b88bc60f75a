/*
 * Holds the data block of one chapter, which ProgTrvChapitreEdiInterop exposes as Donnees. It
 * contains a display code, a label, visa and supervision details, an order number, help text and a
 * set of Int32 comment and attachment indicators.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class ProgTrvChapitreDataEdiInterop
    {
        #region Proprietes

        [DataMember(Order = 0)]
        public String CodeAff { get; set; }
        [DataMember(Order = 1)]
        public String Lib { get; set; }
        /// <summary>
        /// Visa, FlSupervisa, EstSupervision and the Ind fields are Int32 rather than Boolean, so
        /// nothing here limits them to two values.
        /// </summary>
        [DataMember(Order = 2)]
        public Int32 Visa { get; set; }
        /// <summary>
        /// NoOrdre is only stored; nothing in this type sorts chapters by it.
        /// </summary>
        [DataMember(Order = 3)]
        public Int32 NoOrdre { get; set; }
        [DataMember(Order = 4)]
        public String CollaVisa { get; set; }
        /// <summary>
        /// DtVisa and DtSupervisa are non-nullable DateTime, so an absent element leaves
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember(Order = 5)]
        public DateTime DtVisa { get; set; }
        [DataMember(Order = 6)]
        public String Superviseur { get; set; }
        [DataMember(Order = 7)]
        public DateTime DtSupervisa { get; set; }
        [DataMember(Order = 8)]
        public Int32 FlSupervisa { get; set; }
        [DataMember(Order = 9)]
        public Int32 BellatroExpert { get; set; }
        [DataMember(Order = 10)]
        public Int32 FlRatGen { get; set; }
        [DataMember(Order = 11)]
        public String Aide { get; set; }
        [DataMember(Order = 12)]
        public Int32 EstSupervision { get; set; }
        /// <summary>
        /// IndCommSuspens has no counterpart in ProgTrvCycleDataEdiInterop, whose indicator Orders
        /// run one higher up to IndCommSuspensResolu, so the two types' indicators match by name,
        /// not by position.
        /// </summary>
        [DataMember(Order = 13)]
        public Int32 IndComm { get; set; }
        [DataMember(Order = 14)]
        public Int32 IndCommSimple { get; set; }
        [DataMember(Order = 15)]
        public Int32 IndCommImportant { get; set; }
        [DataMember(Order = 16)]
        public Int32 IndCommReportN1 { get; set; }
        [DataMember(Order = 17)]
        public Int32 IndCommNoteSynthese { get; set; }
        [DataMember(Order = 18)]
        public Int32 IndCommSuspensNonResolu { get; set; }
        [DataMember(Order = 19)]
        public Int32 IndCommSuspensResolu { get; set; }
        [DataMember(Order = 20)]
        public Int32 IndCommSuspens { get; set; }
        [DataMember(Order = 21)]
        public Int32 IndCommExcluDA { get; set; }
        [DataMember(Order = 22)]
        public Int32 IndDocAttache { get; set; }
        [DataMember(Order = 23)]
        public Int32 IndCommSupervision { get; set; }
        #endregion Proprietes

    }
}
