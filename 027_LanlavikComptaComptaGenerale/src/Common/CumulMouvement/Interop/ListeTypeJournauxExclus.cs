using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop
{
    /// <summary>
    /// Une liste de Types de Journal à exlure
    /// </summary>
    [DataContract(Namespace = "")]
    public class ListeTypeJournauxExclus
    {
        /// <summary>
        /// Liste de Types de Journal à exlure
        /// </summary>
        [DataMember]
        public List<string> Items { get; set; }
    }
}
