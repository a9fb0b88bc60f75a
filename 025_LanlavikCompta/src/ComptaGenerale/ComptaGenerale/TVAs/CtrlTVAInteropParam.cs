/*
 * Data contract carrying the fields of a DataTable row used by the VAT control routine named in
 * the summary. Its members serialize in a fixed order with no XML namespace. Several return and
 * mode fields are 16-bit integers.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Paramètre représentant les champs de la DataTable dans la méthode BControlesTva.CtrlTva
    /// </summary>
    [DataContract(Namespace = "")]
    public class CtrlTVAInteropParam
    {
        /// <summary>
        /// Order numbers run from 0 to 11 without gaps. Give any new member the next free number so
        /// the existing element positions stay unchanged.
        /// </summary>
        [DataMember(Order = 0)]
        public String Classe { get; set; }

        [DataMember(Order = 1)]
        public String CodeTva { get; set; }

        [DataMember(Order = 2)]
        public Int32 Exo { get; set; }

        [DataMember(Order = 3)]
        public Int32 NoMess { get; set; }

        [DataMember(Order = 4)]
        public String Socie { get; set; }

        [DataMember(Order = 5)]
        public Int16 TailleNumeroCompte { get; set; }

        [DataMember(Order = 6)]
        public Int16 RetourCtrlTVABase { get; set; }

        [DataMember(Order = 7)]
        public Int16 RetourControleTVA { get; set; }

        [DataMember(Order = 8)]
        public Int16 CtrleAutoModif { get; set; }

        [DataMember(Order = 9)]
        public Int16 ModeCreationCodeTVA { get; set; }

        [DataMember(Order = 10)]
        public String CompteTVA { get; set; }

        /// <summary>
        /// EstTauxZero is the only Boolean and takes the last position, Order 11.
        /// </summary>
        [DataMember(Order = 11)]
        public Boolean EstTauxZero { get; set; }
    }
}
