/*
 * Holds the data block of one cycle, which ProgTrvCycleEdiInterop exposes as Donnees. It contains
 * a display code, a label, visa and supervision details, a functional Guid, help and remark texts,
 * a dictionary list, account ranges and Int32 comment and attachment indicators. It resembles
 * ProgTrvChapitreDataEdiInterop but lacks the order number and IndCommSuspens and adds the remark,
 * dictionary and range members, so its Order values differ from that type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class ProgTrvCycleDataEdiInterop
    {
        #region Proprietes

        [DataMember(Order = 0)]
        public String CodeAff { get; set; }
        [DataMember(Order = 1)]
        public String Lib { get; set; }
        [DataMember(Order = 2)]
        public Int32 Visa { get; set; }
        [DataMember(Order = 3)]
        public String CollaVisa { get; set; }
        /// <summary>
        /// DtVisa and DtSupervisa read DateTime.MinValue when absent, since DateTime cannot be
        /// null.
        /// </summary>
        [DataMember(Order = 4)]
        public DateTime DtVisa { get; set; }
        [DataMember(Order = 5)]
        public String Superviseur { get; set; }
        [DataMember(Order = 6)]
        public DateTime DtSupervisa { get; set; }
        [DataMember(Order = 7)]
        public Int32 FlSupervisa { get; set; }
        [DataMember(Order = 8)]
        public Guid IdFonctionnel { get; set; }
        [DataMember(Order = 9)]
        public string Aide { get; set; }
        [DataMember(Order = 10)]
        public string Rmq { get; set; }
        [DataMember(Order = 11)]
        public string RmqSprv { get; set; }
        [DataMember(Order = 12)]
        public List<StringInterop> ListeDico { get; set; }
        /// <summary>
        /// Each ProgTrvCycleIntervCptEdi entry gives an account range as two strings; the list may
        /// be null and the ranges are not checked here.
        /// </summary>
        [DataMember(Order = 13)]
        public List<ProgTrvCycleIntervCptEdi> ListeIntervCpt { get; set; }
        /// <summary>
        /// IndComm is Order 14 here but 13 in the chapter data type, so assign Orders per type when
        /// adding indicators.
        /// </summary>
        [DataMember(Order = 14)]
        public Int32 IndComm{ get; set; }
        [DataMember(Order = 15)]
        public Int32 IndCommSimple { get; set; }
        [DataMember(Order = 16)]
        public Int32 IndCommImportant { get; set; }
        [DataMember(Order = 17)]
        public Int32 IndCommReportN1 { get; set; }
        [DataMember(Order = 18)]
        public Int32 IndCommNoteSynthese { get; set; }
        [DataMember(Order = 19)]
        public Int32 IndCommSuspensNonResolu { get; set; }
        [DataMember(Order = 20)]
        public Int32 IndCommSuspensResolu { get; set; }
        [DataMember(Order = 21)]
        public Int32 IndCommExcluDA { get; set; }
        [DataMember(Order = 22)]
        public Int32 IndDocAttache { get; set; }
        [DataMember(Order = 23)]
        public Int32 IndCommSupervision { get; set; }

        #endregion Proprietes

    }
}
