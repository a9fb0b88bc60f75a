/*
 * Carries one accounting movement line as a serializable data contract with twenty-one members in
 * Order 0 to 20. It has no logic: values are set by whoever builds or deserializes it, and it
 * travels in the Items list of ExportMouvementInteropContainer. Member names become XML element
 * names with no namespace, so renaming or reordering a property changes the wire format.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class ExportMouvementInterop
    {
        #region Proprietes

        /// <summary>
        /// Order values fix the sequence in which the DataContractSerializer writes and expects
        /// elements; give new members Order 21 and up so existing positions stay put.
        /// </summary>
        [DataMember(Order = 0)]
        public String Compte { get; set; }
        [DataMember(Order = 1)]
        public DateTime DateMvt { get; set; }
        [DataMember(Order = 2)]
        public String NumeroPiece { get; set; }
        [DataMember(Order = 3)]
        public String Journal { get; set; }
        [DataMember(Order = 4)]
        public String CodeTva { get; set; }
        [DataMember(Order = 5)]
        public String LibMvt { get; set; }
        [DataMember(Order = 6)]
        public Decimal Qte1 { get; set; }
        [DataMember(Order = 7)]
        public Decimal Qte2 { get; set; }
        [DataMember(Order = 8)]
        public String CodeLettr { get; set; }
        /// <summary>
        /// DatePointage, Date1 and Date2 are plain strings, unlike DateMvt, so no date parsing or
        /// checking happens on them here.
        /// </summary>
        [DataMember(Order = 9)]
        public String DatePointage { get; set; }
        [DataMember(Order = 10)]
        public String Date1 { get; set; }
        [DataMember(Order = 11)]
        public String Date2 { get; set; }
        [DataMember(Order = 12)]
        public String QualifiantMvt { get; set; }
        [DataMember(Order = 13)]
        public String Numero { get; set; }
        [DataMember(Order = 14)]
        public Decimal Montant { get; set; }
        [DataMember(Order = 15)]
        public Int32 Sens { get; set; }
        [DataMember(Order = 16)]
        public String LibEcri { get; set; }
        /// <summary>
        /// TauxTva, TauxChange and MontantDevise use wrapper types, whereas Montant, Qte1 and Qte2
        /// are plain Decimal and read zero when their element is absent.
        /// </summary>
        [DataMember(Order = 17)]
        public DecimalInteropNullable TauxTva { get; set; }
        [DataMember(Order = 18)]
        public String Devise { get; set; }
        [DataMember(Order = 19)]
        public DecimalInteropNullable TauxChange { get; set; }
        [DataMember(Order = 20)]
        public CurrencyInteropNullable MontantDevise { get; set; }

        #endregion Proprietes

    }
}
