/*
 * Describes one activity as a data contract with its identifying strings, units and behaviour
 * flags, plus its list of QuantiteValeurAnalytiqueInterop entries. Scalar members carry both
 * [XmlElement] and [DataMember]; no Order is set, so DataContractSerializer writes them sorted by
 * name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class QuantiteActiviteAnalytiqueInterop
    {
        [XmlElement]
        [DataMember]
        public int Exercice { get; set; }

        [XmlElement]
        [DataMember]
        public string Activite { get; set; }

        [XmlElement]
        [DataMember]
        public string Decoupe { get; set; }

        [XmlElement]
        [DataMember]
        public string IdString { get; set; }

        [XmlElement]
        [DataMember]
        public string Libelle { get; set; }

        [XmlElement]
        [DataMember]
        public string Actiref { get; set; }

        [XmlElement]
        [DataMember]
        public bool EstAffectable { get; set; }

        [XmlElement]
        [DataMember]
        public string Unite1 { get; set; }

        [XmlElement]
        [DataMember]
        public string Unite2 { get; set; }

        [XmlElement]
        [DataMember]
        public bool EstCalculUnite1 { get; set; }

        [XmlElement]
        [DataMember]
        public bool EstCalculUnite2 { get; set; }

        [XmlElement]
        [DataMember]
        public bool EstCreationSousActivitePossible { get; set; }

        [XmlElement]
        [DataMember]
        public bool EstGroupe { get; set; }

        [XmlElement]
        [DataMember]
        public bool EstRepriseResultatSousActivite { get; set; }

        /// <summary>
        /// Items has no [XmlElement], so XmlSerializer writes the list as a wrapper element holding
        /// one child per entry, rather than as repeated sibling elements.
        /// </summary>
        [DataMember]
        public List<QuantiteValeurAnalytiqueInterop> Items { get; set; }
    }
}
