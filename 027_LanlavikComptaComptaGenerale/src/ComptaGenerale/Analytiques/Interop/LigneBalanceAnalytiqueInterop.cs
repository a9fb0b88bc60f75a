/*
 * Defines one data-contract row of int, string and decimal fields. Each member carries both
 * [XmlElement] and [DataMember], so both XmlSerializer and DataContractSerializer can handle it.
 * No DataMember sets an Order, so DataContractSerializer writes the elements sorted by name rather
 * than in declaration order.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class LigneBalanceAnalytiqueInterop
    {
        [XmlElement]
        [DataMember]
        public int TypCal { get; set; }

        [XmlElement]
        [DataMember]
        public string Cpte { get; set; }

        [XmlElement]
        [DataMember]
        public int TypAff { get; set; }

        [XmlElement]
        [DataMember]
        public string Acti { get; set; }

        [XmlElement]
        [DataMember]
        public string Deco { get; set; }

        [XmlElement]
        [DataMember]
        public string ActiOrig { get; set; }

        [XmlElement]
        [DataMember]
        public string DecoOrig { get; set; }

        /// <summary>
        /// MtDeb through Qt2Cre are decimal, which keeps exact base-10 values through
        /// serialization; no sign or range is enforced on them.
        /// </summary>
        [XmlElement]
        [DataMember]
        public decimal MtDeb { get; set; }

        [XmlElement]
        [DataMember]
        public decimal MtCre { get; set; }

        [XmlElement]
        [DataMember]
        public decimal Qt1Deb { get; set; }

        [XmlElement]
        [DataMember]
        public decimal Qt2Deb { get; set; }

        [XmlElement]
        [DataMember]
        public decimal Qt1Cre { get; set; }

        [XmlElement]
        [DataMember]
        public decimal Qt2Cre { get; set; }

        [XmlElement]
        [DataMember]
        public string CptLie { get; set; }
    }
}
