/*
 * Pairs an int Numero with a decimal Valeur, each marked for both XmlSerializer and
 * DataContractSerializer.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class QuantiteValeurAnalytiqueInterop
    {
        [XmlElement]
        [DataMember]
        public int Numero { get; set; }

        [XmlElement]
        [DataMember]
        public decimal Valeur { get; set; }
    }
}
